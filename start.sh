#!/bin/bash
# Serves src/ at http://127.0.0.1:$PORT/ (default 8080): fastcgi-mono-server4 behind nginx.
cd "$(dirname "$0")"
PORT=${PORT:-8080}
run=$(mktemp -d)
fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:$((PORT + 1)) &
cat > $run/nginx.conf <<CONF
events {}
http { access_log off; server { listen 127.0.0.1:$PORT; root $PWD/src; location / {
  include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
  fastcgi_pass 127.0.0.1:$((PORT + 1)); } } }
CONF
nginx -c $run/nginx.conf -p $run -g "daemon off; error_log stderr; pid $run/nginx.pid;"
