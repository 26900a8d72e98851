#!/bin/sh
# Stand-in for the serial port with its transmitter: a pseudo-terminal linked to /dev/ttyUSB0
# (socat), whose DTR changes serialport.so answers and logs to $CW_DTR_LOG. Runs the command
# given, by default the program, and ends the pty when it exits.
here=$(cd "$(dirname "$0")" && pwd)
[ $# -gt 0 ] || set -- mono "$here/../src/bin/Release/net48/CW.exe"
gcc -shared -fPIC -o "$here/serialport.so" "$here/serialport.c" -ldl || exit 1
socat pty,link=/dev/ttyUSB0,raw,echo=0,ignoreeof pty,raw,echo=0 &
socat=$!
for i in 1 2 3 4 5 6 7 8 9 10; do [ -e /dev/ttyUSB0 ] || sleep 0.2; done
export CW_DTR_LOG="${CW_DTR_LOG:-/tmp/cw-dtr.log}" MONO_IOMAP=all LD_PRELOAD="$here/serialport.so"
"$@"
status=$?
kill $socat
exit $status
