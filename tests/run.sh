#!/bin/bash
# Builds and runs the tests under Xvfb. DrarevexEngine's MySql (ODBC) tests need a MariaDB server on
# this machine: one that is not running yet is started here, given the test database, and stopped
# at the end.
set -euo pipefail
cd "$(dirname "$0")/.."
started=""
if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    mariadbd --user=mysql >/tmp/drarevex-mariadb.log 2>&1 &
    started=$!
    trap 'kill $started 2>/dev/null || true; wait $started 2>/dev/null || true' EXIT
    for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS drarevex; CREATE USER IF NOT EXISTS 'drarevex'@'localhost' IDENTIFIED BY 'drarevex'; GRANT ALL ON drarevex.* TO 'drarevex'@'localhost';"
default='Driver={MariaDB Unicode};Server=localhost;Database=drarevex;Uid=drarevex;Pwd=drarevex;'
export DRAREVEX_MYSQL="${DRAREVEX_MYSQL:-$default}"
xvfb-run -a dotnet test Drarevex.sln "$@"
