#!/usr/bin/env bash
# The README's test command: starts the stand-ins (MariaDB with the schema and the test rows,
# the SQL gateway, the label printer), builds both libraries and runs every test project.
set -euo pipefail
cd "$(dirname "$0")"
. stubs/services.sh
services_start tests/Common.Resources.Tests/data/*.sql
trap services_stop EXIT
status=0
log=.run/test.log
for proj in tests/*/*.csproj; do
  dotnet test "$proj" --nologo -v q 2>&1 | tee -a "$log" || status=1
done
# One closing line for the whole run.
grep -o 'Failed: *[0-9]*, Passed: *[0-9]*' "$log" | awk -F'[:,] *' '{f+=$2; p+=$4} END {print p " passed, " f " failed"}'
exit $status
