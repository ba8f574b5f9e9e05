#!/usr/bin/env bash
# Builds both programs and the tests, then runs the tests under Mono (forms need an X display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/tests.csproj -c Release -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
status=0
MONO_IOMAP=all mono "$runner" tests/bin/Release/net48/tests.dll -noshadow -parallel none | tee tests/bin/run.log || status=$?
# The runner's summary as one closing line: "N passed, N failed".
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' tests/bin/run.log |
  awk '{ print $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
exit $status
