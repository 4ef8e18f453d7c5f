#!/bin/sh
# Builds everything and runs every test under Mono (xvfb-run gives the forms a display).
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
