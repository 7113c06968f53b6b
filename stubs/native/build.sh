#!/usr/bin/env bash
# Builds the native stand-ins of stubs/native into stubs/native/out:
# every lib<NAME>.so is linked from the sources named <NAME>*.c here
# (e.g. libFTD2XX.so from FTD2XX*.c, libkernel32.so from kernel32*.c).
set -e
cd "$(dirname "$0")"
mkdir -p out
for src in *.c; do
  [ -e "$src" ] || continue
  echo "${src%%[_.]*}"
done | sort -u | while read -r name; do
  gcc -shared -fPIC -O2 -Wall -o "out/lib$name.so" $(ls "$name".c "$name"_*.c 2>/dev/null) -lm -lpthread
done
