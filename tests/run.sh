#!/bin/bash
# Builds the program and its tests, starts a mail server on loopback and runs the tests with Mono
# under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/DirectoryHelper.Tests/DirectoryHelper.Tests.csproj
work=$(mktemp -d)
export TEST_MAILDIR="$work/mail"
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$TEST_MAILDIR" &
trap "kill $!; rm -rf $work" EXIT
cd tests/DirectoryHelper.Tests/bin/Debug/net48
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe DirectoryHelper.Tests.dll -noshadow
