#!/bin/sh
# Creates the role and the database that src/Web.config names (or the database given), with its tables.
set -e
db=${1:-QualityMatrics}
runuser -u postgres -- psql -q -c "DO \$\$BEGIN CREATE ROLE chartdemo LOGIN PASSWORD 'chartdemo'; EXCEPTION WHEN duplicate_object THEN END\$\$"
runuser -u postgres -- createdb -O chartdemo "$db"
PGPASSWORD=chartdemo psql -q -h localhost -U chartdemo -d "$db" -f "$(dirname "$0")/schema.sql"
