#!/usr/bin/env bash
# Starts the agent stand-in on this machine (port 57170) and the program, under a virtual X
# display when there is no desktop. In the program, add the client 127.0.0.1, port 57170.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/SleepAgent/SleepAgent.csproj -nologo -v:q
dotnet build src/WinSleepMonitor.csproj -nologo -v:q
mono stubs/SleepAgent/bin/Debug/net48/SleepAgent.exe 57170 &
agent=$!
trap 'kill $agent 2>/dev/null || true' EXIT
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/WinSleepMonitor.exe
else
  mono src/bin/Debug/net48/WinSleepMonitor.exe
fi
