#!/bin/bash
# Installs what TVDB Reader needs, starts MariaDB, creates the tvdb and tvdb_test databases and
# their user, loads the schema into both and builds the program.
set -e
cd "$(dirname "$0")"
if ! dpkg -s mono-devel libgdiplus xvfb xauth mariadb-server > /dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libgdiplus xvfb xauth mariadb-server
fi
service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS tvdb; CREATE DATABASE IF NOT EXISTS tvdb_test; CREATE USER IF NOT EXISTS 'tvdb'@'localhost' IDENTIFIED BY 'tvdb'; GRANT ALL ON tvdb.* TO 'tvdb'@'localhost'; GRANT ALL ON tvdb_test.* TO 'tvdb'@'localhost';"
mariadb tvdb < src/schema.sql
mariadb tvdb_test < src/schema.sql
dotnet build src
