#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono, inside a virtual display (the forms need one).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build FinalProject.sln -c Release -nologo -v q
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
# From the output folder, where the game's data file sits, as when the game is started.
(cd tests/bin/Release/net48 && xvfb-run -a -s "-screen 0 1400x900x24" mono "$runner" Tests.dll -noappdomain -xml ../../results.xml)
status=$?
set -e
# One closing line in the plain form: N passed, N failed.
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/bin/results.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
PY
exit $status
