#!/bin/bash
# Stops the nginx and fastcgi-mono-server4 that start.sh started.
root=$(cd "$(dirname "$0")/.." && pwd)
run=$root/.run
[ -f "$run/nginx.pid" ] && nginx -c "$run/nginx.conf" -s stop 2>/dev/null
[ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null
rm -f "$run/fastcgi.pid"
for i in $(seq 20); do (echo > /dev/tcp/127.0.0.1/${SELVETO_FCGI_PORT:-9000}) 2>/dev/null || break; sleep 0.5; done
exit 0
