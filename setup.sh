#!/usr/bin/env bash
# Installs what is missing (Mono, MariaDB), starts MariaDB and creates the VELNELIN database
# with its user, schema and seed rows when it is new. Safe to run again.
set -e
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v mariadbd >/dev/null || command -v mysqld >/dev/null || need="$need mariadb-server"
if [ -n "$need" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update
  apt-get install -y $need
fi
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 30); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
if ! mysql -e "USE VELNELIN" 2>/dev/null; then
  mysql -e "CREATE DATABASE VELNELIN;
    CREATE USER IF NOT EXISTS 'velnelin'@'localhost' IDENTIFIED BY 'velnelin';
    CREATE USER IF NOT EXISTS 'velnelin'@'127.0.0.1' IDENTIFIED BY 'velnelin';
    GRANT ALL ON VELNELIN.* TO 'velnelin'@'localhost';
    GRANT ALL ON VELNELIN.* TO 'velnelin'@'127.0.0.1';"
  mysql VELNELIN < db/VELNELIN.sql
  mysql VELNELIN < db/seed.sql
fi
