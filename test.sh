#!/usr/bin/env bash
# Builds everything and runs the tests under Mono; ends with the runner's totals as "N passed, N failed".
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Program.slnx -nologo -v q -clp:ErrorsOnly
pkgs=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$pkgs/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
MONO_IOMAP=all mono "$runner" bin/Tests/Tests.dll -noshadow -xml bin/test-results.xml "$@"
rc=$?
set -e
[ -f bin/test-results.xml ] || { echo "0 passed, 1 failed"; exit 1; }
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("bin/test-results.xml").getroot().find("assembly")
total, failed, skipped = int(a.get("total")), int(a.get("failed")) + int(a.get("errors", "0")), int(a.get("skipped"))
print(f"{total - failed - skipped} passed, {failed} failed, {skipped} skipped")
PY
exit $rc
