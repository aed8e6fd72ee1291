#!/usr/bin/env bash
# Installs what is missing, builds, and runs all tests (xunit under Mono and Xvfb) against the stand-ins.
set -e
cd "$(dirname "$0")"
export SOGOU_FREE_REQUESTS=0  # every sogou search without its cookie meets the code page
. stubs/setup.sh
dotnet build tests/Tests.csproj -v q -nologo
cd tests/bin/Debug/net48
xvfb-run -a -s "-screen 0 1024x768x24" \
  mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Tests.dll -noshadow
