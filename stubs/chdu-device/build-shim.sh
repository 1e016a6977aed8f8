#!/bin/sh
# Builds the LD_PRELOAD shim of the stand-in CHDU device: ./build-shim.sh [OUTPUT.so]
# Use: LD_PRELOAD=/path/chdu-pty-shim.so mono Program.exe   (lets Mono's SerialPort open a pseudo-terminal)
set -e
dir=$(dirname "$0")
gcc -shared -fPIC -o "${1:-$dir/chdu-pty-shim.so}" "$dir/ptyshim.c" -ldl
