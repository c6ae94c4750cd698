#!/bin/sh
# Stand-in GPS/GNSS receiver (the receiver is a device): makes a virtual serial port with socat
# and writes the sentences of an NMEA file into it, the whole file again each second, as a
# receiver sends its epochs. It also builds stubs/ptyfix.so, which the program preloads so that
# Mono can open the pseudo-terminal.
# Usage: stubs/receiver.sh [PORT_PATH] [NMEA_FILE]  (defaults: /tmp/navi-gps, stubs/sample.nmea)
here=$(cd "$(dirname "$0")" && pwd)
if [ "$1" = "--play" ]
then
    while true
    do
        cat "$2"
        sleep 1
    done
fi
port=${1:-/tmp/navi-gps}
file=${2:-$here/sample.nmea}
gcc -shared -fPIC -o "$here/ptyfix.so" "$here/ptyfix.c" -ldl || exit 1
exec socat pty,raw,echo=0,link="$port" SYSTEM:"sh '$here/receiver.sh' --play '$file'"
