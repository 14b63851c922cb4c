#!/usr/bin/env bash
# Build everything and run the xunit tests under Mono (and Xvfb for the windows).
# Prints "N passed, N failed" at the end; exits non-zero when the build or a test fails.
set -euo pipefail
cd "$(dirname "$0")"

need=""
command -v mono >/dev/null 2>&1 || need="$need mono-complete"
command -v xvfb-run >/dev/null 2>&1 || need="$need xvfb"
command -v xauth >/dev/null 2>&1 || need="$need xauth"
if [ -n "$need" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi

dotnet build quaravel.sln -nologo -v:q

# The runner is copied beside Tests.dll, so that the program's Application.StartupPath is tests/bin/Debug.
cp -r "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/* tests/bin/Debug/
runner=tests/bin/Debug/xunit.console.exe
result="$(pwd)/tests/bin/TestResult.xml"
rm -f "$result"
set +e
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/Tests.dll -noshadow -parallel none -xml "$result"
rc=$?
set -e
if [ ! -f "$result" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
root = ET.parse(sys.argv[1]).getroot()
a = [x for x in root.iter('assembly')]
passed = sum(int(x.get('passed', 0)) for x in a)
failed = sum(int(x.get('failed', 0)) + int(x.get('errors', 0)) for x in a)
skipped = sum(int(x.get('skipped', 0)) for x in a)
print("%d passed, %d failed" % (passed, failed) + (", %d skipped" % skipped if skipped else ""))
sys.exit(1 if failed or not passed else 0)
PY
exit $rc
