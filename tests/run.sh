#!/usr/bin/env bash
# Builds the whole suite, then runs the xunit tests under Mono and Xvfb with the product home's registry.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build Mitanor.slnx -nologo -v q || exit 1
python3 tests/Mitanor.Tests/Resources/check_resource_keys.py
keys=$?
source scripts/env.sh
log=$(mktemp)
xvfb-run -a dotnet test tests/Mitanor.Tests --no-build -nologo "$@" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
passed=$(grep -oE 'Passed: +[0-9]+' "$log" | tail -1 | grep -oE '[0-9]+')
failed=$(grep -oE 'Failed: +[0-9]+' "$log" | tail -1 | grep -oE '[0-9]+')
echo "${passed:-0} passed, ${failed:-0} failed"
rm -f "$log"
[ $rc -eq 0 ] && rc=$keys
exit $rc
