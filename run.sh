#!/usr/bin/env bash
# ./run.sh test            builds the program and its tests and runs all tests
# ./run.sh start [X.ezh]   builds and starts the program (optionally opening a load file)
# Both bring up what the program needs on this host: the cups-pdf printer stand-in, the
# validation service stand-in in stubs/ (start only; the tests start their own), MONO_IOMAP and Xvfb.
set -eu
# A load path is taken from the folder the command was given in.
[ "${1:-}" = start ] && [ $# -gt 1 ] && set -- start "$(realpath -m "$2")"
cd "$(dirname "$0")"
export MONO_IOMAP=all
if ! lpstat -d 2>/dev/null | grep -q PDF; then
	pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
	for i in 1 2 3 4 5; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
	lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
	lpoptions -d PDF >/dev/null
fi
X=""; [ -n "${DISPLAY:-}" ] || X="xvfb-run -a"
case "${1:-test}" in
test)
	dotnet build tests/Tests.csproj
	# A fresh HOME, so Mono's file dialog starts without a last folder left by an earlier run.
	HOME=$(mktemp -d) $X mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/Tests.dll
	;;
start)
	dotnet build src/PritaVia.csproj
	python3 stubs/validation_service.py & stub=$!
	trap 'kill $stub' EXIT
	$X mono src/bin/Debug/net48/PritaVia.exe "${@:2}"
	;;
esac
