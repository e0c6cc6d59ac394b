#!/usr/bin/env bash
# Installs the Debian packages the build and tests need (only when one is missing), builds the
# program and its tests with dotnet, and runs the tests with xunit's console runner under Mono
# inside xvfb-run. Usage: bash build.sh [extra xunit.console arguments]
set -eo pipefail
cd "$(dirname "$0")"

PKGS="mono-devel libmono-sqlite4.0-cil libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth ca-certificates wkhtmltopdf"
missing=""
for p in $PKGS; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  SUDO=""; [ "$(id -u)" -ne 0 ] && SUDO="sudo"
  $SUDO apt-get update
  DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y --no-install-recommends $missing
fi
command -v dotnet >/dev/null || { echo "dotnet SDK not found (https://learn.microsoft.com/dotnet/core/install/linux-debian)"; exit 1; }

dotnet build tests/EasyGameClub.Tests/EasyGameClub.Tests.csproj -nologo -v q
RUNNER=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
timeout 1800 xvfb-run -a mono "$RUNNER" tests/EasyGameClub.Tests/bin/Debug/EasyGameClub.Tests.dll -noshadow "$@"
