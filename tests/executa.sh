#!/usr/bin/env bash
# Compila os dois programas e os testes e roda os testes sob mono e Xvfb.
set -eu
cd "$(dirname "$0")"
dotnet build Testes.csproj -nologo -v q
cd bin/Debug/net48
status=0
MONO_IOMAP=all xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" Testes.dll -noshadow -xml resultado.xml "$@" || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("resultado.xml").getroot().find("assembly")
print(f"Testes: {int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $status
