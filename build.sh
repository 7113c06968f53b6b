#!/usr/bin/env bash
# Builds every project (and the native stand-ins of stubs/native) in Release.
set -e
cd "$(dirname "$0")"
bash stubs/native/build.sh
dotnet build PressureDisk.slnx -c Release -nologo -v quiet "$@"
