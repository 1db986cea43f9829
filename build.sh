#!/bin/sh
# Builds every project and runs the tests under Mono with a virtual display.
set -e
cd "$(dirname "$0")"
dotnet build All.slnx
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/Tests.dll -noshadow -xml tests/bin/results.xml
