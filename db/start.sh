#!/usr/bin/env bash
# Initialises (first time) and starts a MariaDB server for the program on 127.0.0.1:${DB_PORT:-3307},
# data kept in ${DB_DIR:-/tmp/sohuhao-db} (outside git), in the non-strict SQL mode the program's SQL is written for
# (作者=作者+1 on ''), then loads db/schema.sql into database sohuhao when it is new (DB_RESET=1 starts it anew).
set -e
here=$(cd "$(dirname "$0")" && pwd)
DIR=${DB_DIR:-/tmp/sohuhao-db}
PORT=${DB_PORT:-3307}
SOCK=$DIR/mysqld.sock
if [ ! -d "$DIR/data/mysql" ]; then
  mkdir -p "$DIR/data"
  chown -R mysql:mysql "$DIR"
  mariadb-install-db --user=mysql --datadir="$DIR/data" --lower-case-table-names=1 >/dev/null
fi
chown -R mysql:mysql "$DIR"
if ! mariadb -S "$SOCK" -uroot -e 'select 1' >/dev/null 2>&1; then
  mariadbd --user=mysql --datadir="$DIR/data" --socket="$SOCK" --port="$PORT" --bind-address=127.0.0.1 \
    --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --log-bin-trust-function-creators=1 --sql-mode=NO_ENGINE_SUBSTITUTION >"$DIR/mariadb.log" 2>&1 &
  for i in $(seq 1 60); do mariadb -S "$SOCK" -uroot -e 'select 1' >/dev/null 2>&1 && break; sleep 1; done
fi
[ "$DB_RESET" = 1 ] && mariadb -S "$SOCK" -uroot -e 'DROP DATABASE IF EXISTS sohuhao'
mariadb -S "$SOCK" -uroot <<SQL
SET GLOBAL sql_mode='NO_ENGINE_SUBSTITUTION';
CREATE DATABASE IF NOT EXISTS sohuhao CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'sohuhao'@'127.0.0.1' IDENTIFIED BY 'sohuhao';
CREATE USER IF NOT EXISTS 'sohuhao'@'localhost' IDENTIFIED BY 'sohuhao';
GRANT ALL ON sohuhao.* TO 'sohuhao'@'127.0.0.1';
GRANT ALL ON sohuhao.* TO 'sohuhao'@'localhost';
SQL
if [ -z "$(mariadb -S "$SOCK" -uroot -N -e 'show tables' sohuhao)" ]; then
  mariadb -S "$SOCK" -uroot --default-character-set=utf8mb4 sohuhao < "$here/schema.sql"
fi
echo "MariaDB ready on 127.0.0.1:$PORT"
