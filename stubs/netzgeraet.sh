#!/bin/sh
# Stand-in serial line with the power supply at its far end, for trying the program without the
# device: builds the program and the power-supply stand-in (stubs/Netzgeraet), joins the stand-in
# by socat to a pseudo-terminal at /tmp/netzgeraet, and starts the program through
# stubs/leitung.sh; the port to give in Form1 is /tmp/netzgeraet. Arguments NAME=VALUE go to the
# stand-in as start values.
set -e
cd "$(dirname "$0")/.."
dotnet build -v q -nologo src/Abgleichprogramm.csproj
dotnet build -v q -nologo stubs/Netzgeraet/Netzgeraet.csproj
rm -f /tmp/netzgeraet
socat pty,raw,echo=0,link=/tmp/netzgeraet EXEC:"mono stubs/Netzgeraet/bin/Debug/net48/Netzgeraet.exe $*" &
trap 'kill $! 2>/dev/null' EXIT
while [ ! -e /tmp/netzgeraet ]; do sleep 0.1; done
stubs/leitung.sh mono src/bin/Debug/net48/Abgleichprogramm.exe
