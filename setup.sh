#!/bin/bash
# Installs and starts the MariaDB server behind the DSN "Test" (odbc.ini), and loads sql/EstimateHeader.sql
# into its database where the table is missing. Run as root; running it again does no harm.
set -e
cd "$(dirname "$0")"
missing=""
for p in mariadb-server unixodbc odbc-mariadb; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    mariadbd-safe >/dev/null 2>&1 < /dev/null &
    for i in $(seq 60); do
        mariadb-admin ping >/dev/null 2>&1 && break
        sleep 1
    done
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS Test"
if ! mariadb Test -N -e "SHOW TABLES LIKE 'EstimateHeader'" | grep -q .; then
    mariadb Test < sql/EstimateHeader.sql
fi
