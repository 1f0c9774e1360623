#!/usr/bin/env bash
# Builds the program and starts it under Mono (on a virtual display when there is none).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/DalveDex.csproj -v q -nologo
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono src/bin/Debug/net48/DalveDex.exe
else
    exec xvfb-run -a mono src/bin/Debug/net48/DalveDex.exe
fi
