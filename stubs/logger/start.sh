# Starts SlugTestAcq with the pressure logger stood in for by emulator.py on a pseudo-terminal
# linked as /dev/ttyUSB0, and Mono's serial port made to accept that pty by ptyserial.so.
#
#   bash stubs/logger/start.sh               build if needed, start the logger, run the program
#   bash stubs/logger/start.sh --no-logger   run the program with no logger (not-found / retry);
#                                            start one later with: python3 stubs/logger/emulator.py
# If /dev/ttyUSB0 already exists (a logger started by hand), that one is used and left running.
# Without a DISPLAY the program runs under xvfb-run -a. Other arguments go to the program.
set -eu
cd "$(dirname "$0")/../.."
LINK=/dev/ttyUSB0
EXE=bin/Debug/net48/SlugTestAcq.exe
SHIM=stubs/logger/bin/ptyserial.so

logger=1
if [ "${1:-}" = "--no-logger" ]; then logger=0; shift; fi

if [ ! -f "$EXE" ] || [ -n "$(find SlugTestAcq.csproj src stubs -newer "$EXE" -type f \
        -not -path '*/bin/*' -not -path '*/obj/*' -not -path 'stubs/logger/*' -print -quit)" ]; then
    dotnet build SlugTestAcq.csproj
fi
if [ ! -f "$SHIM" ] || [ stubs/logger/ptyserial.c -nt "$SHIM" ]; then
    mkdir -p stubs/logger/bin
    gcc -shared -fPIC -o "$SHIM" stubs/logger/ptyserial.c -ldl
fi

emulator=
if [ "$logger" = 1 ] && [ ! -e "$LINK" ]; then
    python3 stubs/logger/emulator.py --link "$LINK" &
    emulator=$!
    trap 'kill "$emulator" 2>/dev/null; wait "$emulator" 2>/dev/null || true' EXIT
    for _ in $(seq 50); do
        [ -e "$LINK" ] && break
        kill -0 "$emulator" 2>/dev/null || { echo "start.sh: the logger emulator failed" >&2; exit 1; }
        sleep 0.1
    done
    [ -e "$LINK" ] || { echo "start.sh: $LINK did not appear" >&2; exit 1; }
fi

run=(env "LD_PRELOAD=$PWD/$SHIM" mono "$EXE" "$@")
if [ -n "${DISPLAY:-}" ]; then
    "${run[@]}"
else
    xvfb-run -a "${run[@]}"
fi
