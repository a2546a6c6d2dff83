#!/bin/bash
# Builds the portal and runs its tests against the running program: installs what is missing,
# recreates the databases, starts the portal on 127.0.0.1:8080, runs the tests and stops it.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
command -v fastcgi-mono-server4 >/dev/null || "$root/scripts/install.sh"
"$root/scripts/firebird.sh"
"$root/scripts/stop.sh"
"$root/db/create.sh"
dotnet build "$root/001_SelveTo/SelveTo.csproj"
"$root/scripts/start.sh"
status=0
export SELVETO_URL=${SELVETO_URL:-http://127.0.0.1:${SELVETO_PORT:-8080}/}
dotnet test "$root/tests/SelveTo.Tests/SelveTo.Tests.csproj" "$@" || status=$?
"$root/scripts/stop.sh"
exit $status
