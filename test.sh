#!/usr/bin/env bash
# Builds, then runs the xunit tests under Mono (inside xvfb-run when there is no display).
set -e
cd "$(dirname "$0")"
bash build.sh
export LD_LIBRARY_PATH="$PWD/stubs/native/out${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cmd=(mono "$runner" tests/PressureDisk.Tests/bin/Release/PressureDisk.Tests.dll -noshadow -parallel none "$@")
if [ -z "${DISPLAY:-}" ]; then xvfb-run -a "${cmd[@]}"; else "${cmd[@]}"; fi
