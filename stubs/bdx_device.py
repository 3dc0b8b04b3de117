#!/usr/bin/python3
# Stand-in for the BD-X recorder's FTP service, which the transfer controls (BDXFtp and
# the controls that use it) talk to: an FTP server on 127.0.0.1 serving the device's folder tree
# (/status, /template/NNN, /EDL). It admits user bd-x200-user with any password, keeps the
# rem.* and sizeNNN.* files in /status in step with /template at each login, and answers an
# uploaded /status/transportNNN.busy with backupNNN.complete a second later.
# Usage: bdx_device.py [--port 21] [--root FOLDER (default: <temp>/bdx_device)] [--cf] [--model TEXT]
import argparse, glob, os, re, tempfile, threading
from pyftpdlib.authorizers import DummyAuthorizer, AuthenticationFailed
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

USER = 'bd-x200-user'
CAPACITY = 1 << 30

class Authorizer(DummyAuthorizer):
	def validate_authentication(self, username, password, handler):
		if username != USER:
			raise AuthenticationFailed('Authentication failed.')

def seed(root, cf, model):
	status = os.path.join(root, 'status')
	for d in [status, os.path.join(root, 'EDL')] + [os.path.join(root, 'template', '%03d' % n) for n in range(1, 7 if cf else 31)]:
		os.makedirs(d)
	for name in ['ftp.enable', 'model' + model, 'L1.00']:
		open(os.path.join(status, name), 'w').close()

# Rewrites rem.<bytes> and size001. .. size030.<bytes|none> from what /template holds.
def refresh(root):
	status = os.path.join(root, 'status')
	for f in glob.glob(os.path.join(status, 'rem.*')) + glob.glob(os.path.join(status, 'size[0-9][0-9][0-9].*')):
		os.remove(f)
	used = 0
	for n in range(1, 31):
		slot = os.path.join(root, 'template', '%03d' % n)
		files = [os.path.join(slot, f) for f in os.listdir(slot)] if os.path.isdir(slot) else []
		size = sum(os.path.getsize(f) for f in files if os.path.isfile(f))
		used += size
		open(os.path.join(status, 'size%03d.%s' % (n, size if files else 'none')), 'w').close()
	open(os.path.join(status, 'rem.%d' % (CAPACITY - used)), 'w').close()

class Handler(FTPHandler):
	def on_login(self, username):
		refresh(self.fs.root)

	def on_file_received(self, file):
		m = re.match(r'transport(\d{3})\.busy$', os.path.basename(file))
		if m:
			done = os.path.join(os.path.dirname(file), 'backup%s.complete' % m.group(1))
			if os.path.exists(done):
				os.remove(done)
			threading.Timer(1.0, lambda: open(done, 'w').close()).start()

def main():
	p = argparse.ArgumentParser()
	p.add_argument('--port', type=int, default=21)
	p.add_argument('--root', default=os.path.join(tempfile.gettempdir(), 'bdx_device'))
	p.add_argument('--cf', action='store_true', help='CF model (slots 1-6) instead of HDD (1-30)')
	p.add_argument('--model', default='BD-X200', help='model text; a last dot-part starting with E means PAL')
	a = p.parse_args()
	root = os.path.abspath(a.root)
	if not os.path.isdir(root) or not os.listdir(root):
		seed(root, a.cf, a.model)
	authorizer = Authorizer()
	authorizer.add_user(USER, '', root, perm='elradfmwMT')
	Handler.authorizer = authorizer
	server = FTPServer(('127.0.0.1', a.port), Handler)
	print('BD-X stand-in on 127.0.0.1:%d serving %s' % (a.port, root), flush=True)
	server.serve_forever()

main()
