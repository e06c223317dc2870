#!/bin/bash
# Serves the built site (src/, or the folder given) through fastcgi-mono-server4 behind nginx on
# http://localhost:PORT/ (8080 unless given; the server on PORT+1), in the foreground; stopping it ends both.
port=${1:-8080}
root=$(realpath "${2:-$(dirname "$0")/src}")
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    server {
        listen localhost:$port;
        root $root;
        location / {
            include /etc/nginx/fastcgi.conf;
            fastcgi_param PATH_INFO "";
            fastcgi_pass localhost:$((port + 1));
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -c "$run/nginx.conf" &
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
wait -n
