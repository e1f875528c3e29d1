#!/bin/sh
# Installs what is missing, builds everything into bin/ and, with "test", runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"

PACKAGES="mono-devel mono-xbuild libmono-system-windows-forms4.0-cil xvfb xauth nunit-console libnunit-cil-dev gcc libc6-dev"
MISSING=""
for PACKAGE in $PACKAGES; do
	dpkg-query -W -f='${Status}' "$PACKAGE" 2>/dev/null | grep -q "ok installed" || MISSING="$MISSING $PACKAGE"
done
if [ -n "$MISSING" ]; then
	SUDO=""
	[ "$(id -u)" = 0 ] || SUDO=sudo
	$SUDO apt-get update
	$SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $MISSING
fi

xbuild /nologo /verbosity:minimal MovieSaver.sln
# native stand-ins of Windows' ole32 (with the licence server) and kernel32
gcc -shared -fPIC -O2 -Wall -o bin/libole32.so stubs/native/ole32.c
gcc -shared -fPIC -O2 -Wall -o bin/libkernel32.so stubs/native/kernel32.c

if [ "$1" = test ]; then
	# The runner is started from beside the program, so that Application.StartupPath is the
	# program's folder in the tests as well.
	cp /usr/lib/nunit/nunit-console.exe /usr/lib/nunit/nunit-console.exe.config bin/
	HOME="$(mktemp -d)" timeout 1200 xvfb-run -a -s "-screen 0 1024x768x24" mono bin/nunit-console.exe -nologo -noresult bin/MovieSaver.Tests.dll
fi
