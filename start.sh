#!/usr/bin/env bash
# Builds if needed, then starts the program with the stand-ins of stubs/ on the library path.
set -e
cd "$(dirname "$0")"
[ -f PressureDisk/bin/Release/PressureDisk.exe ] || bash build.sh
export LD_LIBRARY_PATH="$PWD/stubs/native/out${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
cmd=(mono PressureDisk/bin/Release/PressureDisk.exe "$@")
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a "${cmd[@]}"; else exec "${cmd[@]}"; fi
