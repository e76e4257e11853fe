#!/bin/bash
# Builds the program and its tests and runs the tests with Mono under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/DirectoryHelper.Tests/DirectoryHelper.Tests.csproj
cd tests/DirectoryHelper.Tests/bin/Debug/net48
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe DirectoryHelper.Tests.dll -noshadow
