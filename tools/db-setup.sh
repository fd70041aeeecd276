#!/bin/bash
# Starts MariaDB on this machine if it is not running, then creates the client database
# `garrofen` (schema: src/GarroFen/Database/Schema/client.sql) with its user garrofen/garrofen,
# and the central licence stand-in (stubs/central/central.sql). Run as root; re-runnable.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start || service mysql start || (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi

mysql -u root <<'SQL'
CREATE DATABASE IF NOT EXISTS garrofen CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'garrofen'@'127.0.0.1' IDENTIFIED BY 'garrofen';
CREATE USER IF NOT EXISTS 'garrofen'@'localhost' IDENTIFIED BY 'garrofen';
GRANT ALL ON `garrofen%`.* TO 'garrofen'@'127.0.0.1';
GRANT ALL ON `garrofen%`.* TO 'garrofen'@'localhost';
FLUSH PRIVILEGES;
SQL
mysql -u root garrofen < src/GarroFen/Database/Schema/client.sql
mysql -u root < stubs/central/central.sql
