#!/bin/sh
# Starts Movie Saver 2.0 together with the stand-in of the maker's web server, which serves the
# folder $WWW (stubs/WebServer/www by default) on 127.0.0.1:$PORT; http_proxy points the program
# at it. Without a display the program runs under Xvfb ($DISPLAY then names it).
cd "$(dirname "$0")"
[ -e bin/MovieSaver.exe ] || ./build.sh || exit 1
PORT=${PORT:-8642}
mono bin/WebServer.exe "${WWW:-stubs/WebServer/www}" "$PORT" &
PIDS=$!
if [ -z "$DISPLAY" ]; then
	NUMBER=42
	while [ -e /tmp/.X$NUMBER-lock ]; do NUMBER=$((NUMBER + 1)); done
	Xvfb :$NUMBER -screen 0 1024x768x24 >/dev/null 2>&1 &
	PIDS="$PIDS $!"
	export DISPLAY=:$NUMBER
	echo "Xvfb display: $DISPLAY"
	sleep 1
fi
trap 'kill $PIDS' EXIT
trap 'exit 1' INT TERM
export http_proxy=http://127.0.0.1:$PORT
mono bin/MovieSaver.exe
# The Language menu restarts the program: wait for the new instance as well.
while pgrep -f "bin/MovieSaver.exe" >/dev/null; do sleep 1; done
