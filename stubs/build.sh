#!/usr/bin/env bash
# Builds the board stand-in (MiblBoard.exe) and the pty shim (ptyshim.so) into stubs/bin/.
set -e
cd "$(dirname "$0")"
mkdir -p bin
mcs -nologo -r:Mono.Posix -out:bin/MiblBoard.exe MiblBoard.cs
gcc -shared -fPIC -o bin/ptyshim.so ptyshim.c -ldl
