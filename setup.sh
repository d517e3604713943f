#!/bin/sh
# Installs what the build and the run need, starts PostgreSQL and creates the role and one database per model.
# Safe to run twice. The role, its password and the database names are also in example/App.config.
set -e
cd "$(dirname "$0")"
ROLE=mymvc PASSWORD=mymvc
export PGOPTIONS="-c client_min_messages=warning"
if [ ! -f /usr/lib/mono/4.5/Facades/netstandard.dll ] || [ ! -f /usr/lib/mono/4.5/System.Data.Entity.dll ] || ! command -v pg_ctlcluster >/dev/null; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel libmono-system-data-entity4.0-cil postgresql
fi
for cluster in $(pg_lsclusters -h | awk '{print $1 "/" $2}'); do pg_ctlcluster ${cluster%/*} ${cluster#*/} start || true; done
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -v role=$ROLE -v password=$PASSWORD <<'SQL'
SELECT format('CREATE ROLE %I LOGIN', :'role') WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = :'role') \gexec
ALTER ROLE :"role" PASSWORD :'password';
SELECT format('CREATE DATABASE %I OWNER %I', d, :'role') FROM unnest(ARRAY['mymvc1', 'mymvc2']) AS d WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = d) \gexec
SQL
PGPASSWORD=$PASSWORD psql -q -v ON_ERROR_STOP=1 -h localhost -U $ROLE -d mymvc1 -f Model1/Models/Model1.sql
PGPASSWORD=$PASSWORD psql -q -v ON_ERROR_STOP=1 -h localhost -U $ROLE -d mymvc2 -f mymvcModel/Models/mymvcModel.sql
