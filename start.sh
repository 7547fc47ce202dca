#!/usr/bin/env bash
# Starts MariaDB and the stand-in servers, builds the program and runs it under Mono (under Xvfb
# when there is no display).
set -e
cd "$(dirname "$0")"
bash db/start.sh
bash stubs/start.sh
dotnet build SoHuHao.csproj -nologo -v q
export MONO_IOMAP=all
cd bin/Debug/net48
if [ -n "$DISPLAY" ]; then exec mono SoHuHao.exe; else exec xvfb-run -a mono SoHuHao.exe; fi
