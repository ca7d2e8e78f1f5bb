#!/usr/bin/env bash
# Starts the local PostgreSQL (the stand-in for SQL Server), and creates the database named by $1 (default: meltavo)
# anew: the role meltavo, then the stand-in's SQL (stubs/*.sql), then db/schema.sql.
set -euo pipefail
db=${1:-meltavo}
here=$(cd "$(dirname "$0")/.." && pwd)
pg_ctlcluster 15 main start 2>/dev/null || true
until pg_isready -h 127.0.0.1 -q; do sleep 1; done
psql_su() { su postgres -c "psql -v ON_ERROR_STOP=1 -q $*"; }
psql_su "-c \"DO \\\$\\\$BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname='meltavo') THEN CREATE ROLE meltavo LOGIN PASSWORD 'meltavo'; END IF; END\\\$\\\$\""
psql_su "-c 'DROP DATABASE IF EXISTS $db WITH (FORCE)'"
psql_su "-c 'CREATE DATABASE $db OWNER meltavo'"
for f in "$here"/stubs/*.sql "$here"/db/schema.sql; do
  [ -f "$f" ] && PGPASSWORD=meltavo psql -h 127.0.0.1 -U meltavo -d "$db" -v ON_ERROR_STOP=1 -q -f "$f"
done
echo "database $db ready"
