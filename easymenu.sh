#!/bin/bash
# Starts Easymenu with the device stand-in (stubs/bdx_device.py) serving 127.0.0.1:21, the address
# Emconfig.xml names; under Xvfb with openbox where there is no display. Builds first when needed.
# Port 21 needs root. The packages come from .ci/run.
cd "$(dirname "$0")"
[ -f DALVITRO.Easymenu/bin/Debug/Easymenu.exe ] || dotnet build Easymenu.sln || exit 1
/usr/bin/python3 stubs/bdx_device.py & device=$!
trap 'kill $device' EXIT
cd DALVITRO.Easymenu/bin/Debug
if [ -n "$DISPLAY" ]; then
	mono Easymenu.exe
else
	xvfb-run -a -s "-screen 0 1600x1200x24" sh -c 'openbox & mono Easymenu.exe'
fi
