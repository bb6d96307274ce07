#!/usr/bin/env bash
# Hosts of the database wrappers (and of the ODBC ones), on 127.0.0.1 only. Idempotent.
# - PostgreSQL 15 (Debian's cluster "main") on 127.0.0.1:5432 and MariaDB on 127.0.0.1:3306, each with
#   the database "mitanor" owned by the user "mitanor" (password "mitanor").
# - unixODBC with Debian's drivers "PostgreSQL Unicode" (odbc-postgresql) and "MariaDB Unicode"
#   (odbc-mariadb); the MariaDB driver is also registered as "MySQL", the name the suite's ODBC layer
#   (PaseoDatabaseManager) knows it by. System DSNs: "mitanor_pgsql" and "mitanor_mysql" (database
#   mitanor on the two servers above).
# - The SQL Server and Oracle stand-ins (stubs/SQLServer, stubs/Oracle): ODBC driver names "SQL Server"
#   and "Oracle" handing on to PostgreSQL's driver, so those wrappers run against the PostgreSQL server.
set -euo pipefail
cd "$(dirname "$0")/../.."
export DEBIAN_FRONTEND=noninteractive

packages="postgresql mariadb-server unixodbc odbc-postgresql odbc-mariadb"
missing=""
for p in $packages; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get install -y -q $missing >/dev/null || { apt-get update -q >/dev/null && apt-get install -y -q $missing >/dev/null; }
fi

# PostgreSQL: the first cluster of the installed version, listening on the loopback address only.
read -r pgver pgcluster <<<"$(pg_lsclusters -h | awk 'NR==1 {print $1, $2}')"
if [ -z "${pgver:-}" ]; then
    pgver="$(ls /usr/lib/postgresql | sort -n | tail -1)"
    pgcluster=main
    pg_createcluster "$pgver" "$pgcluster" >/dev/null
fi
pgconf="/etc/postgresql/$pgver/$pgcluster/postgresql.conf"
if ! grep -q "^listen_addresses = '127.0.0.1'" "$pgconf"; then
    echo "listen_addresses = '127.0.0.1'" >>"$pgconf"
    pg_ctlcluster "$pgver" "$pgcluster" stop >/dev/null 2>&1 || true
fi
pg_ctlcluster "$pgver" "$pgcluster" status >/dev/null 2>&1 || pg_ctlcluster "$pgver" "$pgcluster" start
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DO $$BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'mitanor') THEN
    CREATE ROLE mitanor LOGIN PASSWORD 'mitanor';
  END IF;
END$$;
SELECT 'CREATE DATABASE mitanor OWNER mitanor' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'mitanor')\gexec
SQL

# MariaDB: Debian's configuration binds it to 127.0.0.1.
if ! mariadb-admin ping >/dev/null 2>&1; then
    /etc/init.d/mariadb start >/dev/null
fi
mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS mitanor;
CREATE USER IF NOT EXISTS 'mitanor'@'localhost' IDENTIFIED BY 'mitanor';
CREATE USER IF NOT EXISTS 'mitanor'@'127.0.0.1' IDENTIFIED BY 'mitanor';
GRANT ALL ON mitanor.* TO 'mitanor'@'localhost';
GRANT ALL ON mitanor.* TO 'mitanor'@'127.0.0.1';
SQL

# ODBC drivers and DSNs.
odbcinst -q -d -n "MySQL" >/dev/null 2>&1 || printf '[MySQL]\nDescription=MariaDB Connector/ODBC, under the name of the MySQL driver\nDriver=libmaodbc.so\n' | odbcinst -i -d -r >/dev/null
for standin in SQLServer Oracle; do
    name="$(sed -n 's/^\[\(.*\)\]$/\1/p' "stubs/$standin/odbcinst.ini")"
    odbcinst -q -d -n "$name" >/dev/null 2>&1 || odbcinst -i -d -f "stubs/$standin/odbcinst.ini" >/dev/null
done
odbcinst -q -s -l -n mitanor_pgsql >/dev/null 2>&1 || printf '[mitanor_pgsql]\nDescription=PostgreSQL database mitanor on 127.0.0.1\nDriver=PostgreSQL Unicode\nServername=127.0.0.1\nPort=5432\nDatabase=mitanor\n' | odbcinst -i -s -l -r >/dev/null
odbcinst -q -s -l -n mitanor_mysql >/dev/null 2>&1 || printf '[mitanor_mysql]\nDescription=MariaDB database mitanor on 127.0.0.1\nDriver=MySQL\nServer=127.0.0.1\nPort=3306\nDatabase=mitanor\n' | odbcinst -i -s -l -r >/dev/null
exit 0
