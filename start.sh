#!/usr/bin/env bash
# Builds velvolio, starts the stand-in server on 127.0.0.1:8090 (its data in
# ${VELVOLIO_SERVER_DATA:-$HOME/.velvolio-server}) unless it already runs, starts an Xvfb display
# (with the openbox window manager, so dialogs can be moved and closed) when there is none, then
# starts the program from its folder. Server and display keep running
# after the program ends, so the updater's restart finds them.
set -e
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src" -nologo -v q > /dev/null
out="$root/src/bin/Debug/net48"
if ! (exec 3<>/dev/tcp/127.0.0.1/8090) 2>/dev/null; then
    nohup mono "$root/stubs/Server/bin/Debug/net48/StandInServer.exe" 8090 "${VELVOLIO_SERVER_DATA:-$HOME/.velvolio-server}" > /tmp/velvolio-server.log 2>&1 &
    sleep 2
fi
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:77
    [ -e /tmp/.X11-unix/X77 ] || { nohup Xvfb :77 -screen 0 1920x1080x24 > /dev/null 2>&1 & sleep 1; nohup openbox > /dev/null 2>&1 & sleep 1; }
fi
cd "$out"
MONO_IOMAP=all WINDIR="$root/stubs/windir" exec mono velvolio.exe "$@"
