#!/usr/bin/env bash
# Installs what a new machine lacks (Mono, Xvfb and xdotool from Debian's packages), builds the program,
# its tests and the host example, and runs the tests with xunit's net48 runner under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xdotool >/dev/null; then
  sudo=$( [ "$(id -u)" = 0 ] || echo sudo )
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq mono-devel xvfb xdotool
fi
dotnet build tests/MelteVia.Tests/MelteVia.Tests.csproj -v q -nologo
dotnet build stubs/Host/Host.csproj -v q -nologo
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
# One test at a time: the editor keeps static state.
xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/MelteVia.Tests/bin/Debug/net48/MelteVia.Tests.dll -parallel none -noshadow "$@"
