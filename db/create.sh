#!/bin/sh
# Creates the ADMIN, company and LOG databases from this folder's scripts, replacing any that exist.
# Needs a running Firebird 3 server whose SYSDBA password is masterkey. The files go into
# SELVETO_DATA (/var/lib/firebird/3.0/data/selveto), which App_Data/ADMINBD.inf names.
set -e
here=$(cd "$(dirname "$0")" && pwd)
data=${SELVETO_DATA:-/var/lib/firebird/3.0/data/selveto}
mkdir -p "$data"
chown firebird:firebird "$data"
# The company database: empresa.sql, then the forms' scripts empresa-*.sql, then the catalogue.
extra=$(cd "$here" && ls empresa-*.sql 2>/dev/null | sed 's/^/EMPRESA.GDB:/' | tr '\n' ' ')
for db in ADMIN.GDB:admin.sql EMPRESA.GDB:empresa.sql $extra EMPRESA.GDB:catalogo.sql EMPRESA.LOG:log.sql; do
  file="$data/${db%%:*}"
  if [ "${db#*:}" = admin.sql ] || [ "${db#*:}" = empresa.sql ] || [ "${db#*:}" = log.sql ]; then
    rm -f "$file"
    echo "CREATE DATABASE 'localhost:$file' USER 'SYSDBA' PASSWORD 'masterkey' DEFAULT CHARACTER SET UTF8;" | isql-fb -q
  fi
  sed "s|/var/lib/firebird/3.0/data/selveto/|$data/|" "$here/${db#*:}" > "$data/${db#*:}"
  isql-fb -q -bail -user SYSDBA -password masterkey -i "$data/${db#*:}" "localhost:$file"
  rm "$data/${db#*:}"
done
