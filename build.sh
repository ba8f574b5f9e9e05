#!/usr/bin/env bash
# Builds both programs and the tests, then runs the tests under Mono (forms need an X display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/tests.csproj -c Release -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
MONO_IOMAP=all mono "$runner" tests/bin/Release/net48/tests.dll -noshadow -parallel none
