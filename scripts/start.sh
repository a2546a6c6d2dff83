#!/bin/bash
# Starts the portal: Firebird, fastcgi-mono-server4 and nginx on 127.0.0.1:8080 (SELVETO_PORT;
# fastcgi on SELVETO_FCGI_PORT, 9000), serving 001_SelveTo/src. Installs and builds first where that
# has not been done. Prints the URL.
set -e
port=${SELVETO_PORT:-8080}
fcgi=${SELVETO_FCGI_PORT:-9000}
root=$(cd "$(dirname "$0")/.." && pwd)
web=$root/001_SelveTo/src
run=$root/.run
mkdir -p "$run"
command -v fastcgi-mono-server4 >/dev/null || "$root/scripts/install.sh"
"$root/scripts/firebird.sh"
[ -f "${SELVETO_DATA:-/var/lib/firebird/3.0/data/selveto}/ADMIN.GDB" ] || "$root/db/create.sh"
[ -f "$web/bin/SelveTo.dll" ] || dotnet build "$root/001_SelveTo/SelveTo.csproj"
"$root/scripts/stop.sh"
# folders the pages upload into
mkdir -p "$web/Images/HCanterior" "$web/Images/Imagenes_Adjuntas"

MONO_IOMAP=all nohup fastcgi-mono-server4 --applications=/:"$web" --socket=tcp:127.0.0.1:$fcgi \
  --logfile="$run/fastcgi.log" --loglevels=Standard > "$run/fastcgi.out" 2>&1 &
echo $! > "$run/fastcgi.pid"

cat > "$run/nginx.conf" <<CONF
worker_processes 1;
user root;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
  include /etc/nginx/mime.types;
  access_log $run/nginx-access.log;
  client_body_temp_path $run/nginx-body;
  fastcgi_temp_path $run/nginx-fastcgi;
  proxy_temp_path $run/nginx-proxy;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:$port;
    root $web;
    index Default.aspx;
    location / {
      fastcgi_pass 127.0.0.1:$fcgi;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$run/nginx.conf"
for i in $(seq 60); do (echo > /dev/tcp/127.0.0.1/$fcgi) 2>/dev/null && break; sleep 1; done
echo "SelveTo: http://127.0.0.1:$port/Login.aspx"
