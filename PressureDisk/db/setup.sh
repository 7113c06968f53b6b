#!/usr/bin/env bash
# Starts the local MariaDB server (if it is not running), creates the CYNENIA database and the user
# named by the default CYNENIADatabase setting, and loads the schema. Run as root.
set -e
cd "$(dirname "$0")"
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
mysql -e "CREATE DATABASE IF NOT EXISTS CYNENIA;
  CREATE USER IF NOT EXISTS 'labuser'@'localhost' IDENTIFIED BY 'labuser';
  CREATE USER IF NOT EXISTS 'labuser'@'127.0.0.1' IDENTIFIED BY 'labuser';
  GRANT ALL ON CYNENIA.* TO 'labuser'@'localhost';
  GRANT ALL ON CYNENIA.* TO 'labuser'@'127.0.0.1';"
mysql CYNENIA < CYNENIA.sql
