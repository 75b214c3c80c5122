#!/usr/bin/env bash
# Starts a throw-away MariaDB on 127.0.0.1:3306 (data folder /tmp/lormero-mariadb) unless one answers already.
set -eu
DADOS=${LORMERO_DB_DADOS:-/tmp/lormero-mariadb}
if mariadb-admin --protocol=tcp -h127.0.0.1 -P3306 -uroot ping >/dev/null 2>&1; then exit 0; fi
rm -rf "$DADOS"; mkdir -p "$DADOS"
mariadb-install-db --no-defaults --datadir="$DADOS/data" --auth-root-authentication-method=normal --user=root >/dev/null
mariadbd --no-defaults --datadir="$DADOS/data" --socket="$DADOS/mysqld.sock" --pid-file="$DADOS/mysqld.pid" \
  --bind-address=127.0.0.1 --port=3306 --user=root --log-bin-trust-function-creators=1 \
  --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --max-connections=500 \
  --sql-mode=NO_ENGINE_SUBSTITUTION >"$DADOS/mysqld.log" 2>&1 &
for i in $(seq 1 60); do
  mariadb-admin --protocol=tcp -h127.0.0.1 -P3306 -uroot ping >/dev/null 2>&1 && exit 0
  sleep 1
done
cat "$DADOS/mysqld.log"; exit 1
