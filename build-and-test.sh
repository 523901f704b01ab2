#!/usr/bin/env bash
# Installs what a clean Debian machine lacks, builds the whole solution and runs all tests under Mono
# with Xvfb. Prints "N passed, M failed" last; fails when a test fails or none ran.
set -euo pipefail
cd "$(dirname "$0")"
need=""
for p in mono-complete xvfb xauth gcc fonts-wqy-microhei; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null; fi
dotnet build OrderCenter.slnx -nologo -v q
runner=tests/bin/Debug/net48/xunit.console.exe
export MONO_IOMAP=all
export PATH="$PWD/stubs/WindowsCommands/bin/Debug/net48:$PATH"
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/OrderCenter.Tests.dll -noshadow -parallel none | tee /tmp/ordercenter-tests.log
set -e
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/ordercenter-tests.log | tail -1)
read -r total errors failed skipped <<<"$(echo "$summary" | grep -o '[0-9]\+' | tr '\n' ' ')"
total=${total:-0}; errors=${errors:-1}; failed=${failed:-0}; skipped=${skipped:-0}
echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed"
[ "$total" -gt 0 ] && [ "$((failed + errors))" -eq 0 ]
