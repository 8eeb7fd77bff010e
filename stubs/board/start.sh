#!/bin/bash
# Runs the program with the stand-in board plugged in as COM7 in its working folder; closing the
# program unplugs the board. Needs a display: xvfb-run -a bash stubs/board/start.sh [sensors] [--no-sd]
set -e
here=$(cd "$(dirname "$0")" && pwd)
src=$here/../../src
out=$src/bin/Debug/net48
exe=$(sed -n 's:.*<AssemblyName>\(.*\)</AssemblyName>.*:\1:p' "$src"/*.csproj).exe
[ -f "$out/$exe" ] || dotnet build "$src" > /dev/null
bash "$here/plug.sh" "$out" 7 "$@" &
plug=$!
trap 'kill $plug 2> /dev/null; wait $plug' EXIT
until grep -qs "(COM7)" "$out/pnp-devices.txt"; do
    kill -0 $plug
    sleep 0.1
done
cd "$out"
LD_PRELOAD=$here/serial-shim.so MONO_IOMAP=all mono "$exe"
