#!/usr/bin/env bash
# Starts the program with N board stand-ins (default 1, serial numbers 20250001 and up): builds
# everything, starts the stand-ins, runs the program under the pty shim, and stops the
# stand-ins when the program ends. Without a display the program runs under xvfb-run.
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q -clp:ErrorsOnly src/ihm_TELRANEX/ihm_TELRANEX.csproj
bash stubs/build.sh
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait' EXIT
for ((i = 0; i < ${1:-1}; i++)); do
    log=$(mktemp)
    mono stubs/bin/MiblBoard.exe $((20250001 + i)) $i > "$log" &
    pids+=($!)
    until grep -q ready "$log"; do sleep 0.2; done
    cat "$log"
done
xvfb=(); [ -n "$DISPLAY" ] || xvfb=(xvfb-run -a -s "-screen 0 1920x1200x24")
LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" MONO_IOMAP=all "${xvfb[@]}" mono src/ihm_TELRANEX/bin/Debug/net48/ihm_TELRANEX.exe
