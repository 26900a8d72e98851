#!/bin/sh
# Builds the program and its tests and runs them under Xvfb, with the stand-ins from stubs/:
# the serial port (start.sh) and, for the update test alone, the update server.
cd "$(dirname "$0")/.." || exit 1
dotnet build tests -c Release -v q -nologo || exit 1
exe=tests/bin/Release/net48/CW.Tests.exe
table=tests/bin/Release/net48/KeyCode.ini
export CW_DTR_LOG="$(mktemp)"
# the update server stand-in puts its certificate in this HOME's Mono trust store
export HOME="$(mktemp -d)"
# the code table is write-protected, as where the program is installed read-only (chattr holds for root too)
chattr +i $table
python3 stubs/update_server.py 8931 &
server=$!
xvfb-run -a stubs/start.sh sh -c "http_proxy= timeout 300 mono $exe && http_proxy=http://127.0.0.1:8931 timeout 120 mono $exe Update"
status=$?
kill $server
chattr -i $table
rm -rf "$CW_DTR_LOG" "$HOME"
exit $status
