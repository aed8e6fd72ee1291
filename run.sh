#!/usr/bin/env bash
# Starts CMS_Tool with its stand-ins: ./run.sh [site to sign in to, e.g. www.mysite.test]
set -e
cd "$(dirname "$0")"
. stubs/setup.sh
dotnet build src/CMS_Tool.csproj -v q -nologo
export PATH="$PWD/stubs:$PATH"
if [ -n "${DISPLAY:-}" ]; then mono src/bin/Debug/net48/CMS_Tool.exe "$@"
else xvfb-run -a -s "-screen 0 1024x768x24" mono src/bin/Debug/net48/CMS_Tool.exe "$@"; fi
