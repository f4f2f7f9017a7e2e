#!/usr/bin/env bash
# Builds SolraTor.sln and runs the xunit tests under Mono and Xvfb.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build SolraTor.sln -c Debug -nologo -v q || exit 1
pkgs=$(dotnet nuget locals global-packages --list | grep '^global-packages:' | sed 's/^global-packages: *//')
runner="${pkgs%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
timeout 1800 xvfb-run -a mono "$runner" tests/SolraTor.Tests/bin/Debug/net48/SolraTor.Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
line=$(grep -E "^=== TEST EXECUTION SUMMARY ===|Total: [0-9]+" "$out" | grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" | tail -1)
rm -f "$out"
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
read -r n e f k <<<"$(echo "$line" | grep -oE "[0-9]+" | tr '\n' ' ')"
echo "$((n-e-f-k)) passed, $((f+e)) failed"
[ "$rc" -eq 0 ] && [ "$e" -eq 0 ] && [ "$f" -eq 0 ] && [ "$n" -gt 0 ]
