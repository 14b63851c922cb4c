#!/usr/bin/env bash
# Start quaravel after the build (./test.sh or `dotnet build quaravel.sln`): the stand-in server
# (stubs/StandInServer, port 18731, which quaravel's App.config names as its HTTP proxy and
# UserCenterUrl), then quaravel.exe under Mono, under xvfb-run when there is no display.
cd "$(dirname "$0")"
mono stubs/StandInServer/bin/Debug/StandInServer.exe &
server=$!
trap 'kill $server' EXIT
sleep 2
if [ -n "${DISPLAY:-}" ]; then run=""; else run="xvfb-run -a"; fi
MONO_IOMAP=all $run mono quaravel/bin/Debug/quaravel.exe "$@"
