#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb), builds the solution, then runs the tests or starts the example.
# Usage: bash build.sh test | start
set -euo pipefail
cd "$(dirname "$0")"
packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-design4.0-cil xvfb xauth"
if ! dpkg -s $packages >/dev/null 2>&1; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $packages
fi
dotnet build RepositoryFactory.slnx
export MONO_IOMAP=all
case "${1:-}" in
  test) xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll ;;
  start) if [ -n "${DISPLAY:-}" ]; then mono example/bin/Debug/net48/Example.exe; else xvfb-run -a mono example/bin/Debug/net48/Example.exe; fi ;;
  *) echo "usage: bash build.sh test|start" >&2; exit 2 ;;
esac
