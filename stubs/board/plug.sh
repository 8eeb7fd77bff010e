#!/bin/bash
# Stand-in for plugging the EV kit board in: puts the board program (Board.cs) on a pty linked as
# <folder>/COM<n> and lists it in <folder>/pnp-devices.txt until killed.
# Usage: plug.sh <folder> <n> [sensors] [--no-sd]
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=$(cd "$1" && pwd)
n=$2
shift 2
exe=$here/bin/Debug/net48/Board.exe
[ -f "$here/serial-shim.so" ] || gcc -shared -fPIC -o "$here/serial-shim.so" "$here/serial-shim.c" -ldl
[ -f "$exe" ] || dotnet build "$here/Board.csproj" > /dev/null
link=$dir/COM$n
list=$dir/pnp-devices.txt
id="USB\\VID_0B6A&PID_0042\\000$n"

unplug()
{
    kill "$socat" 2> /dev/null || true
    rm -f "$link"
    if [ -f "$list" ]; then
        grep -vF "$id	" "$list" > "$list.new" || true
        mv "$list.new" "$list"
        [ -s "$list" ] || rm "$list"
    fi
}

socat PTY,link="$link",raw,echo=0 EXEC:"mono $exe${*:+ $*}" &
socat=$!
trap unplug EXIT
trap 'exit 0' TERM INT
until [ -e "$link" ]; do
    kill -0 "$socat"
    sleep 0.1
done
printf '%s\tUSB Serial Device (COM%s)\n' "$id" "$n" >> "$list"
wait "$socat"
