#!/usr/bin/env bash
# Creates the admin and company databases, loads tables, then procedures (one file per area), then the seed rows.
set -eu
cd "$(dirname "$0")"
SQL="mariadb --protocol=tcp -h127.0.0.1 -P3306 -uroot"
$SQL -e "DROP DATABASE IF EXISTS lormero_admin; DROP DATABASE IF EXISTS lormero_empresa;
  CREATE DATABASE lormero_admin; CREATE DATABASE lormero_empresa;
  CREATE USER IF NOT EXISTS 'lormero'@'%' IDENTIFIED BY 'lormero';
  CREATE USER IF NOT EXISTS 'lormero'@'localhost' IDENTIFIED BY 'lormero';
  GRANT ALL ON *.* TO 'lormero'@'%'; GRANT ALL ON *.* TO 'lormero'@'localhost'; FLUSH PRIVILEGES;"
for base in admin empresa; do
  for f in $(ls $base/tabelas*.sql 2>/dev/null; ls $base/*.sql 2>/dev/null | grep -v -e '/tabelas' -e '/seed' ; ls $base/seed.sql $base/seed.*.sql 2>/dev/null); do
    $SQL lormero_$base < "$f" || { echo "erro em $f"; exit 1; }
  done
done
