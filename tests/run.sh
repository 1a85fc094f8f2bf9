#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono inside Xvfb.
# Ends with a line "N passed, N failed".
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Caldelio.Tests/Caldelio.Tests.csproj -nologo -v q
out=tests/Caldelio.Tests/bin/Debug/net48
# The runner runs from the test folder, so Application.StartupPath (where settings.txt lives) is that folder.
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* "$out"/
set +e
log=$(mktemp)
# Mono's file dialog opens in the last folder kept under $HOME/.mono; a folder that is gone leaves the dialog
# unable to open a typed path, so the tests run with a home of their own.
(cd "$out" && HOME=$(mktemp -d) MONO_IOMAP=all timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Caldelio.Tests.dll -noshadow) 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
line=$(grep -E "Total: [0-9]+" "$log" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, ${failed:-0} failed"
[ -n "$line" ] && [ "$rc" -eq 0 ] && [ "${total:-0}" -gt 0 ]
