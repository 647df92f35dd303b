#!/usr/bin/env bash
# Builds the page, then serves src/ with fastcgi-mono-server4 behind nginx, both on 127.0.0.1 only,
# at http://127.0.0.1:${PORT:-8080}/ until Ctrl-C, which stops both.
set -e
cd "$(dirname "$0")"
port=${PORT:-8080}
dotnet build src -nologo -v q
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
# The workers run as this user, who owns mono's socket.
user $(id -un);
daemon off;
pid $run/nginx.pid;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $PWD/src;
        index Default.aspx;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$run/mono.sock;
        }
    }
}
CONF
fastcgi-mono-server4 --applications=/:src --socket=unix --filename=$run/mono.sock &
mono=$!
nginx -c "$run/nginx.conf" -e stderr &
web=$!
trap 'kill $mono $web 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$port/ (Ctrl-C stops)"
wait
