#!/usr/bin/env bash
# Builds every part and runs the tests under mono (inside xvfb-run, since some tests make forms).
set -e
cd "$(dirname "$0")"
dotnet build Enterprise.slnx -nologo -v:q -clp:NoSummary
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
set +e
xvfb-run -a mono "$runner" out/Tests/Tests.dll -noshadow -parallel none -xml out/Tests/results.xml
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('out/Tests/results.xml').getroot().find('assembly')
print('%s passed, %s failed, %s skipped' % (a.get('passed'), a.get('failed'), a.get('skipped')))
PY
exit $rc
