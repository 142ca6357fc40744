#!/bin/bash
# Builds, starts the app on loopback with start.sh and checks both pages.
cd "$(dirname "$0")"
dotnet build src || exit 1
export PORT=${PORT:-8090}
url=http://127.0.0.1:$PORT
setsid bash start.sh &
app=$!
trap 'kill -- -$app' EXIT
for i in $(seq 60); do curl -sf $url/Home/GridData > /dev/null && break; sleep 1; done
passed=0 failed=0
check() { if "$@"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $*"; fi; }
check python3 -c '
import json, sys
grid = json.loads(sys.argv[1])
last = [r for r in grid["Records"] if r["ID"] == "19"]
assert len(grid["Records"]) == 20 and grid["TotalRecordsCount"] == 20
assert last == [{"ID": "19", "Goal1": "1", "Goal2": "2"}]' "$(curl -s $url/Home/GridData)"
page=$(curl -s $url/)
check test "$(grep -c '<tr><td>' <<< "$page")" = 20
check grep -q '<td>19</td>' <<< "$page"
check grep -q 'Fully Achieves Expectations</td><td>Consistently Surpasses Expectations' <<< "$page"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
