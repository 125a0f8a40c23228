#!/usr/bin/env bash
# The README's test command: starts the stand-ins (MariaDB with the schema and the test rows,
# the SQL gateway, the label printer), builds both libraries and runs every test project.
set -euo pipefail
cd "$(dirname "$0")"
. stubs/services.sh
services_start tests/Common.Resources.Tests/data/*.sql
trap services_stop EXIT
status=0
for proj in tests/*/*.csproj; do
  dotnet test "$proj" --nologo -v q || status=1
done
exit $status
