#!/bin/sh
# Creates the ADMIN, company and LOG databases from this folder's scripts, replacing any that exist.
# Needs a running Firebird 3 server whose SYSDBA password is masterkey.
set -e
here=$(cd "$(dirname "$0")" && pwd)
data=/var/lib/firebird/3.0/data/selveto
mkdir -p "$data"
chown firebird:firebird "$data"
for db in ADMIN.GDB:admin.sql EMPRESA.GDB:empresa.sql EMPRESA.GDB:catalogo.sql EMPRESA.LOG:log.sql; do
  file="$data/${db%%:*}"
  if [ "${db#*:}" != catalogo.sql ]; then
    rm -f "$file"
    echo "CREATE DATABASE 'localhost:$file' USER 'SYSDBA' PASSWORD 'masterkey' DEFAULT CHARACTER SET UTF8;" | isql-fb -q
  fi
  isql-fb -q -bail -user SYSDBA -password masterkey -i "$here/${db#*:}" "localhost:$file"
done
