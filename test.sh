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
# Each test class runs in its own runner process, so that what a class leaves behind (threads, windows,
# a fault in the native drawing library) cannot reach the classes after it. One Xvfb serves them all;
# -noreset keeps it from resetting, and refusing the next one, when a runner's connection closes.
results="$(pwd)/tests/bin/results"
rm -rf "$results"
mkdir -p "$results"
classes="$(grep -ho 'public class [A-Za-z0-9]*Tests\b' tests/*.cs | awk '{print "Tests." $3}')"
set +e
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" bash -c 'for c in $0; do timeout 900 mono "$1" tests/bin/Debug/Tests.dll -noshadow -parallel none -class "$c" -xml "$2/$c.xml"; done' "$classes" "$runner" "$results"
set -e
python3 - "$results" $classes <<'PY'
import os, sys, xml.etree.ElementTree as ET
passed = failed = skipped = 0
for c in sys.argv[2:]:
    f = os.path.join(sys.argv[1], c + ".xml")
    if not os.path.exists(f):
        print("%s: the runner ended without a result" % c)
        failed += 1
        continue
    for x in ET.parse(f).getroot().iter('assembly'):
        passed += int(x.get('passed', 0))
        failed += int(x.get('failed', 0)) + int(x.get('errors', 0))
        skipped += int(x.get('skipped', 0))
print("%d passed, %d failed" % (passed, failed) + (", %d skipped" % skipped if skipped else ""))
sys.exit(1 if failed or not passed else 0)
PY
