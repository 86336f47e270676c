#!/bin/bash
# Builds everything and runs all tests, one test class (DialogTests one test) per test host:
# in one host the later classes' modal dialogs were not answered and the run hung (open issue).
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
for f in StartTests PageTests FirmwareTests HostTests DialogTests.Language DialogTests.Information DialogTests.ScrollBarDrag; do
    timeout 300 xvfb-run -a dotnet test tests/brilaRio.Tests.csproj --filter "FullyQualifiedName~$f"
done
