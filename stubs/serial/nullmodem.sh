#!/bin/sh
# Stand-in for a null-modem cable between two serial ports, part 2 of 2 (ptyioctl.c is part 1).
#
# Builds ptyioctl.so and starts socat with a linked pair of pseudo-terminals, COMA and COMB,
# under $TMPDIR/aob-serial (or /tmp/aob-serial), unless that pair is running already: what one
# end writes, the other reads. With a command, it then runs that command with the library in
# LD_PRELOAD, so that Mono's SerialPort opens the two link names as serial ports:
#   stubs/serial/nullmodem.sh mono 002_AOBSlave/bin/Debug/net48/AOB_Slave.exe
set -e
src=$(cd "$(dirname "$0")" && pwd)
dir=${TMPDIR:-/tmp}/aob-serial
mkdir -p "$dir"

if [ ! -f "$dir/ptyioctl.so" ] || [ "$src/ptyioctl.c" -nt "$dir/ptyioctl.so" ]; then
    gcc -shared -fPIC -O2 -o "$dir/ptyioctl.so" "$src/ptyioctl.c" -ldl
fi

if ! { [ -f "$dir/socat.pid" ] && kill -0 "$(cat "$dir/socat.pid")" 2>/dev/null; }; then
    rm -f "$dir/COMA" "$dir/COMB"
    socat "pty,raw,echo=0,link=$dir/COMA" "pty,raw,echo=0,link=$dir/COMB" </dev/null >/dev/null 2>&1 &
    echo $! > "$dir/socat.pid"
    n=0
    while [ ! -e "$dir/COMA" ] || [ ! -e "$dir/COMB" ]; do
        n=$((n + 1))
        [ $n -le 50 ] || { echo "socat did not make $dir/COMA and $dir/COMB" >&2; exit 1; }
        sleep 0.1
    done
fi

if [ $# -gt 0 ]; then
    LD_PRELOAD="$dir/ptyioctl.so${LD_PRELOAD:+:$LD_PRELOAD}" exec "$@"
fi
echo "serial pair: $dir/COMA <-> $dir/COMB; LD_PRELOAD=$dir/ptyioctl.so"
