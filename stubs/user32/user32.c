/*
 * Stand-in for the two user32.dll functions that EmMainWindow.cs imports (SwitchToThisWindow,
 * PtInRect), which Mono has no library for on Linux. Built into libuser32.so beside Easymenu.exe;
 * the dllmap in Easymenu.exe.config (App.config) sends EmMainWindow's user32.dll calls here.
 * Mono's own System.Windows.Forms does not call user32.dll on X11, and a dllmap only applies to
 * the assembly whose config holds it.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <string.h>

typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;

/* Win32 rule: the left and top edges are inside, the right and bottom edges outside. */
int PtInRect(const RECT *r, POINT p)
{
	return p.x >= r->left && p.x < r->right && p.y >= r->top && p.y < r->bottom;
}

static int IgnoreError(Display *dpy, XErrorEvent *e)
{
	return 0;
}

/*
 * hWnd is a Mono Control.Handle, an X window inside the top-level window that carries WM_STATE.
 * That top-level window is raised and activated through the window manager (_NET_ACTIVE_WINDOW).
 * A zero handle does nothing (Mono's Process.MainWindowHandle gives zero for other processes).
 */
void SwitchToThisWindow(void *hWnd, int fAltTab)
{
	Display *dpy;
	Window w = (Window)hWnd, root, parent, *children;
	unsigned int n;
	Atom wmState, type;
	int format;
	unsigned long items, after;
	unsigned char *data;
	XEvent ev;
	XErrorHandler old;

	if (w == 0 || (dpy = XOpenDisplay(NULL)) == NULL)
		return;
	/* A handle that is no window does nothing, as on Windows, instead of Xlib's exit. */
	old = XSetErrorHandler(IgnoreError);
	wmState = XInternAtom(dpy, "WM_STATE", False);
	for (;;)
	{
		data = NULL;
		type = None;
		if (XGetWindowProperty(dpy, w, wmState, 0, 0, False, AnyPropertyType, &type, &format,
			&items, &after, &data) == Success && data != NULL)
			XFree(data);
		if (type != None || !XQueryTree(dpy, w, &root, &parent, &children, &n))
			break;
		if (children != NULL)
			XFree(children);
		if (parent == root)
			break;
		w = parent;
	}
	memset(&ev, 0, sizeof(ev));
	ev.xclient.type = ClientMessage;
	ev.xclient.window = w;
	ev.xclient.message_type = XInternAtom(dpy, "_NET_ACTIVE_WINDOW", False);
	ev.xclient.format = 32;
	ev.xclient.data.l[0] = 2;	/* source: a pager, so the window manager obeys */
	ev.xclient.data.l[1] = CurrentTime;
	XSendEvent(dpy, DefaultRootWindow(dpy), False, SubstructureRedirectMask | SubstructureNotifyMask, &ev);
	XMapRaised(dpy, w);
	XSync(dpy, False);
	XCloseDisplay(dpy);
	XSetErrorHandler(old);
}
