#!/bin/sh
# Installs what the portal needs on a new Debian 12 machine (Mono, fastcgi-mono-server4, nginx,
# Firebird 3, libgdiplus), sets SYSDBA's password to masterkey and creates the three databases.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-devel mono-fastcgi-server4 nginx-light firebird3.0-server firebird3.0-utils libgdiplus
"$root/scripts/firebird.sh"
"$root/db/create.sh"
