#!/bin/bash
# Builds everything, then runs the tests under Xvfb with the serial-cable shim (stubs/board)
# preloaded, as every mono process that opens the board's port needs.
set -e
exec 9> /tmp/max30210-tests.lock
flock 9
cd "$(dirname "$0")/.."
dotnet build
gcc -shared -fPIC -o stubs/board/serial-shim.so stubs/board/serial-shim.c -ldl
LD_PRELOAD=$PWD/stubs/board/serial-shim.so MONO_IOMAP=all xvfb-run -a dotnet test --no-build "$@"
