#!/bin/bash
# Serves the built site through start.sh on a port and a database of its own, fills the database
# with rows of its own and checks what the site answers.
cd "$(dirname "$0")/.."
db=QualityMatricsTest
port=8090
site=$(mktemp -d)
runuser -u postgres -- dropdb --if-exists $db
db/create.sh $db || exit 1
cp -r src/. "$site"
sed -i "s/Database=QualityMatrics;/Database=$db;/" "$site/Web.config"
./start.sh $port "$site" > "$site/start.log" 2>&1 &
server=$!
trap 'kill $server; rm -rf "$site"' EXIT
for try in $(seq 60); do curl -sf localhost:$port/Dashboard/GetData > /dev/null && break; sleep 1; done

passed=0 failed=0
check() { # name, expected, actual
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); printf 'FAIL %s\n  expected %s\n  got      %s\n' "$1" "$2" "$3"; fi
}
get() { curl -s localhost:$port/$1; }
sql() { PGPASSWORD=chartdemo psql -q -h localhost -U chartdemo -d $db -c "$1"; }

check "empty tables give []" "[][][][]" "$(for feed in GetData GetDefect GetProjects GetIncident; do get Dashboard/$feed; done)"

sql "INSERT INTO \"Projects\" (\"ProjectID\", \"ProjectName\") VALUES (1, 'Alpha'), (2, 'Beta'), (3, 'Gamma');
INSERT INTO \"Environments\" VALUES (1, 'QA'), (2, 'UAT'), (3, 'Prod');
INSERT INTO \"Defects\" VALUES (1, 'Login', '2024-03-01', 5, 1, 3), (2, 'Crash', '2024-01-01', NULL, 2, 1), (3, 'Menu', '2024-02-01', 2, 1, 2);
INSERT INTO \"Incidents\" VALUES (1, 'Outage', 3, 1, 4), (2, 'Orphan', 1, NULL, 9), (3, 'Slow', 2, 2, NULL), (4, 'Timeout', 1, 1, 1);"

check "GetData: every defect, oldest first" \
    '[{"Description":"Crash","NumberOfDefects":null},{"Description":"Menu","NumberOfDefects":2},{"Description":"Login","NumberOfDefects":5}]' \
    "$(get Dashboard/GetData)"
check "GetDefect: each defect with its own environment" \
    '[{"Description":"Crash","NumberOfDefects":null,"EnvName":"QA"},{"Description":"Login","NumberOfDefects":5,"EnvName":"Prod"},{"Description":"Menu","NumberOfDefects":2,"EnvName":"UAT"}]' \
    "$(get Dashboard/GetDefect | jq -c 'sort_by(.Description)')"
check "GetProjects: one entry per defect row" \
    '[{"ProjectName":"Alpha","NumberOfDefects":2},{"ProjectName":"Alpha","NumberOfDefects":5},{"ProjectName":"Beta","NumberOfDefects":null}]' \
    "$(get Dashboard/GetProjects | jq -c 'sort_by(.ProjectName, .NumberOfDefects)')"
check "GetIncident: one entry per incident row, none without a project" \
    '[{"ProjectName":"Alpha","NumOfIncidents":1},{"ProjectName":"Alpha","NumOfIncidents":4},{"ProjectName":"Beta","NumOfIncidents":null}]' \
    "$(get Dashboard/GetIncident | jq -c 'sort_by(.ProjectName, .NumOfIncidents)')"

page=$(get)
script=$(grep -o '[^"]*chart.umd.js' <<< "$page")
check "the page names the four feeds and the chart script, which is served" "4 200" \
    "$(grep -cE "'/Dashboard/(GetData|GetDefect|GetProjects|GetIncident)'" <<< "$page") $(curl -s -o /dev/null -w '%{http_code}' localhost:$port$script)"

cat > "$site/bin/identity.cs" <<'CS'
using Microsoft.EntityFrameworkCore;

class Identity
{
    static void Main()
    {
        var context = new ChartDemo.Models.ApplicationDbContext();
        context.Database.OpenConnection();
        System.Console.Write(context.Database.GetDbConnection().Database);
    }
}
CS
cp "$site/Web.config" "$site/bin/identity.exe.config"
(cd "$site/bin" && mcs -out:identity.exe identity.cs -r:ChartDemo.dll,Microsoft.EntityFrameworkCore.dll,Microsoft.EntityFrameworkCore.Relational.dll,Microsoft.Bcl.AsyncInterfaces.dll,Facades/netstandard,System.Data)
check "ApplicationDbContext opens the DefaultConnection database" $db "$(mono "$site/bin/identity.exe")"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
