#!/usr/bin/env bash
# Builds the program, the two stand-ins and the tests, then runs the tests under Mono
# (on a virtual X display when there is none).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/SleepAgent/SleepAgent.csproj -nologo -v:q
dotnet build tests/WinSleepMonitor.Tests/WinSleepMonitor.Tests.csproj -nologo -v:q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
run=(mono "$runner" tests/WinSleepMonitor.Tests/bin/Debug/net48/WinSleepMonitor.Tests.dll -noappdomain -noshadow -parallel none "$@")
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"
else
  "${run[@]}"
fi
