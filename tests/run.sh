#!/bin/bash
# Builds everything, then runs the tests under Xvfb with the serial-cable shim (stubs/board)
# preloaded, as every mono process that opens the board's port needs.
set -e
cd "$(dirname "$0")/.."
dotnet build
gcc -shared -fPIC -o stubs/board/serial-shim.so stubs/board/serial-shim.c -ldl
LD_PRELOAD=$PWD/stubs/board/serial-shim.so MONO_IOMAP=all timeout 1800 xvfb-run -a dotnet test --no-build "$@"
