#!/usr/bin/env bash
# Builds everything (the native stand-ins in stubs/, then the solution) and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
# runs and tests stay on this machine: LAN queries go to loopback only; no sound card: OpenAL's null output
export SPHERES_LAN_LOOPBACK=1 ALSOFT_DRIVERS=null
for b in stubs/*/build.sh; do
  [ -f "$b" ] && bash "$b"
done
dotnet build Spheres.sln -c Release
if [ -z "${DISPLAY:-}" ] && command -v xvfb-run >/dev/null; then
  xvfb-run -a -s "-screen 0 1280x720x24" dotnet test tests/Spheres.Tests.csproj -c Release --no-build
else
  dotnet test tests/Spheres.Tests.csproj -c Release --no-build
fi
