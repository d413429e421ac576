#!/usr/bin/env bash
# Builds the solution and runs every test under Mono in a virtual X display, with HOME a fresh
# temporary folder so that Mono's registry and the check-out folder belong to this run.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Weltador.Application.Docman.sln -nologo -v q -clp:ErrorsOnly
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
home=$(mktemp -d)
export MONO_IOMAP=all
status=0
HOME="$home" xvfb-run -a mono "$runner" tests/bin/Debug/net48/Weltador.Application.Docman.Tests.dll -noshadow -parallel none | tee "$home/output.txt" || status=$?
# The plain closing line, from xunit's summary "Total: N, Errors: E, Failed: F, Skipped: S".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$home/output.txt" \
  | awk '{ print $1 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
exit $status
