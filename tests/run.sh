#!/usr/bin/env bash
# Installs what this machine lacks, builds the program and its tests, and runs the tests under
# Mono on a virtual display, with a window manager (openbox) that minimizes windows. Ends with a line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."

falta=""
for pacote in mono-complete xvfb xauth openbox libsqlite3-0; do
    dpkg -s "$pacote" >/dev/null 2>&1 || falta="$falta $pacote"
done
if [ -n "$falta" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $falta >/dev/null || exit 1
fi

dotnet build tests/Tests.csproj -v q -nologo || exit 1

pacotes=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
saida=$(mktemp)
MONO_IOMAP=all timeout 1200 xvfb-run -a sh -c 'openbox >/dev/null 2>&1 & sleep 1; exec mono "$0" "$1"' \
    "$pacotes/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Debug/net48/Tests.dll 2>&1 | tee "$saida"

linha=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$saida" | tail -n 1)
read -r total erros falhas pulados <<<"$(echo "$linha" | grep -Eo '[0-9]+' | xargs)"
total=${total:-0}; erros=${erros:-0}; falhas=${falhas:-0}; pulados=${pulados:-0}
echo "$((total - erros - falhas - pulados)) passed, $((erros + falhas)) failed"
[ "$total" -gt 0 ] && [ $((erros + falhas)) -eq 0 ]
