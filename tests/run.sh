#!/bin/bash
# Builds the program and its tests and runs the tests with Mono under Xvfb, with slapd serving
# the test directory (tests/ldap) and a mail server writing to a maildir, both on loopback.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/DirectoryHelper.Tests/DirectoryHelper.Tests.csproj
export PATH="$PATH:/usr/sbin" LDAP_URL=${LDAP_URL:-ldap://127.0.0.1:3890/}
work=$(mktemp -d)
export TEST_MAILDIR="$work/mail"
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$TEST_MAILDIR" &
smtp_pid=$!
sed "s|@DIR@|$work|" tests/ldap/slapd.conf > "$work/slapd.conf"
slapadd -q -f "$work/slapd.conf" -l tests/ldap/users.ldif
slapd -f "$work/slapd.conf" -h "$LDAP_URL" -d 0 &
slapd_pid=$!
trap 'kill $slapd_pid $smtp_pid; rm -rf "$work"' EXIT
for i in $(seq 50); do ldapsearch -x -H "$LDAP_URL" -s base -b "" >/dev/null 2>&1 && break; sleep 0.2; done
cd tests/DirectoryHelper.Tests/bin/Debug/net48
# The settings the tests save (LDAP profiles, e-mail) go to the temporary folder, not the user's own.
XDG_DATA_HOME="$work" xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe DirectoryHelper.Tests.dll -noshadow
