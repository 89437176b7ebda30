#!/usr/bin/env bash
# Builds the program, the two stand-ins and the tests, then runs the tests under Mono
# (with a virtual X display when there is none).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/SleepAgent/SleepAgent.csproj -nologo -v:q
dotnet build tests/WinSleepMonitor.Tests/WinSleepMonitor.Tests.csproj -nologo -v:q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:$((90 + RANDOM % 100))
  Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb 2>/dev/null || true' EXIT
  sleep 1
fi
mono "$runner" tests/WinSleepMonitor.Tests/bin/Debug/net48/WinSleepMonitor.Tests.dll -noappdomain -noshadow -parallel none "$@"
