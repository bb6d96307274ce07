#!/usr/bin/env bash
# Host of the ODBC wrappers (004 connection check, 039 query, 040 stored procedure), on 127.0.0.1 only.
# Idempotent. Runs after database.sh, which installs and starts PostgreSQL on 127.0.0.1:5432 with the
# login "mitanor" (password "mitanor"); it is run here when the server does not answer.
# - unixODBC with Debian's PostgreSQL driver "PostgreSQL Unicode" (odbc-postgresql). Mono's
#   System.Data.Odbc and the suite's PaseoODBCManager load odbc32.dll, which Mono's /etc/mono/config
#   maps to unixODBC's libodbc.so.2.
# - The database "mitanor_odbc" (owner mitanor) and the system DSN "mitanor_odbc" on it. The DSN holds
#   the login mitanor/mitanor, used when a step gives no login of its own (OdbcSecured false).
set -euo pipefail
cd "$(dirname "$0")/../.."
export DEBIAN_FRONTEND=noninteractive

packages="unixodbc odbcinst odbc-postgresql"
missing=""
for p in $packages; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get install -y -q $missing >/dev/null || { apt-get update -q >/dev/null && apt-get install -y -q $missing >/dev/null; }
fi

if ! pg_isready -q -h 127.0.0.1 -p 5432 2>/dev/null; then
    bash scripts/services/database.sh
fi

su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
SELECT 'CREATE DATABASE mitanor_odbc OWNER mitanor' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'mitanor_odbc')\gexec
SQL

odbcinst -q -d -n "PostgreSQL Unicode" >/dev/null 2>&1 || odbcinst -i -d -f /usr/share/psqlodbc/odbcinst.ini.template >/dev/null
odbcinst -q -s -l -n mitanor_odbc >/dev/null 2>&1 || printf '[mitanor_odbc]\nDescription=PostgreSQL database mitanor_odbc on 127.0.0.1 (ODBC wrappers)\nDriver=PostgreSQL Unicode\nServername=127.0.0.1\nPort=5432\nDatabase=mitanor_odbc\nUsername=mitanor\nPassword=mitanor\n' | odbcinst -i -s -l -r >/dev/null
exit 0
