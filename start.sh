#!/usr/bin/env bash
# Builds the program and the subscription-service replacement, starts the replacement on 127.0.0.1
# with the account assinante / senha123 and a generated file dated today, points the program's
# settings at it and starts the program under Mono (on a virtual display when there is none).
set -euo pipefail
cd "$(dirname "$0")"
PORTA=${PORTA:-18770}
dotnet build src/DalveDex.csproj -v q -nologo
dotnet build stubs/Servidor/Servidor.csproj -v q -nologo

dados=$(mktemp -d)
mkdir -p "$dados/arquivos"
head -c 500000 /dev/urandom > "$dados/arquivos/A Voz do Brasil $(date +%F).mp3"
mono stubs/Servidor/bin/Debug/net48/Servidor.exe --porta "$PORTA" --conta assinante:senha123 --arquivos "$dados/arquivos" &
servidor=$!
trap 'kill $servidor 2>/dev/null' EXIT

# The built settings file (not tracked) points at the replacement.
sed -i -E "s|(key=\"UrlServidorN?CF\" value=\")[^\"]*|\\1http://127.0.0.1:$PORTA/|" src/bin/Debug/net48/DalveDex.exe.config

export MONO_IOMAP=all PATH="$PWD/stubs:$PATH"
if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/net48/DalveDex.exe
else
    xvfb-run -a mono src/bin/Debug/net48/DalveDex.exe
fi
