#!/bin/sh
# Stand-in for the modem lines of a serial port: builds the preload library stubs/ptyioctl.c and
# runs the command given with it preloaded, so that Mono's SerialPort opens a pseudo-terminal.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$root/obj"
gcc -shared -fPIC -o "$root/obj/ptyioctl.so" "$root/stubs/ptyioctl.c" -ldl
LD_PRELOAD="$root/obj/ptyioctl.so" "$@"
