#!/usr/bin/env bash
# Builds, then runs the xunit tests under Mono (inside xvfb-run when there is no display).
set -e
cd "$(dirname "$0")"
bash build.sh
export LD_LIBRARY_PATH="$PWD/stubs/native/out${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
# each run starts from the settings defaults: drop what earlier test runs saved
rm -rf "$HOME/.local/share/Mono development team/PressureDisk.Tests_"*
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cmd=(mono "$runner" tests/PressureDisk.Tests/bin/Release/PressureDisk.Tests.dll -noshadow -parallel none "$@")
[ -z "${DISPLAY:-}" ] && cmd=(xvfb-run -a "${cmd[@]}")
log=$(mktemp)
set +e
"${cmd[@]}" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
# xunit's summary as the plain closing line: "tests: N passed, N failed"
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$log" |
  awk '{t+=$1; e+=$2; f+=$3; s+=$4} END {printf "tests: %d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s}'
rm -f "$log"
exit $rc
