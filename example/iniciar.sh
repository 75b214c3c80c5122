#!/usr/bin/env bash
# The start: services and databases up, then the example logs in inside a hosted request and loads the settings.
set -eu
cd "$(dirname "$0")/.."
bash .ci/servicos
dotnet build example/lormero.Exemplo.csproj -v q -nologo -clp:NoSummary
MONO_IOMAP=all mono web/bin/lormero.Exemplo.exe
