#!/bin/bash
# Starts the program on 127.0.0.1: PostgreSQL (a new database gets db/schema.sql, db/functions/*.sql and
# db/seed.sql), the site under fastcgi-mono-server4, and nginx in front of it on http://127.0.0.1:8080/.
# Build first (dotnet build). Usage: ./start.sh [--reset]   (--reset loads the database anew)
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
PGPORT=5433
WEBPORT=8080
FCGIPORT=9000
PGBIN=/usr/lib/postgresql/15/bin
# The data folder lies under /tmp, which the postgres user can always reach, whatever folder holds the checkout.
PGDATA="/tmp/office-pgdata-$(echo "$ROOT" | md5sum | cut -c1-8)"
mkdir -p "$RUN/nginx"
as_pg() { runuser -u postgres -- "$@"; }

# The database
if [ ! -s "$PGDATA/PG_VERSION" ]; then
    install -d -o postgres -m 700 "$PGDATA"
    as_pg $PGBIN/initdb -D "$PGDATA" -A trust -U postgres -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! as_pg $PGBIN/pg_ctl -D "$PGDATA" status >/dev/null 2>&1; then
    as_pg $PGBIN/pg_ctl -D "$PGDATA" -l "$PGDATA/server.log" -w \
        -o "-p $PGPORT -k /tmp -c listen_addresses=127.0.0.1" start >/dev/null
fi
PSQL="psql -h 127.0.0.1 -p $PGPORT -U postgres -v ON_ERROR_STOP=1 -q"
if [ "$1" = "--reset" ]; then
    $PSQL -d postgres -c "DROP DATABASE IF EXISTS office WITH (FORCE)"
fi
if ! $PSQL -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname='office'" | grep -q 1; then
    $PSQL -d postgres -c "CREATE DATABASE office"
    for f in "$ROOT/db/schema.sql" "$ROOT"/db/functions/*.sql "$ROOT/db/seed.sql"; do
        $PSQL -d office -f "$f" >/dev/null
    done
fi

# The site
export MONO_IOMAP=all
if [ ! -f "$RUN/fastcgi.pid" ] || ! kill -0 "$(cat "$RUN/fastcgi.pid")" 2>/dev/null; then
    setsid fastcgi-mono-server4 /applications=/:"$ROOT/site" /socket=tcp:127.0.0.1:$FCGIPORT \
        >"$RUN/fastcgi.log" 2>&1 < /dev/null &
    echo $! > "$RUN/fastcgi.pid"
fi
cat > "$RUN/nginx.conf" <<CONF
daemon on;
user root;
pid $RUN/nginx.pid;
error_log $RUN/nginx/error.log;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_max_body_size 50m;
    client_body_temp_path $RUN/nginx/body;
    fastcgi_temp_path $RUN/nginx/fastcgi;
    proxy_temp_path $RUN/nginx/proxy;
    uwsgi_temp_path $RUN/nginx/uwsgi;
    scgi_temp_path $RUN/nginx/scgi;
    server {
        listen 127.0.0.1:$WEBPORT;
        root $ROOT/site;
        index Login.aspx;
        charset utf-8;
        location ~* \.(js|css|png|gif|jpg|ico|htm|html)$ { }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_read_timeout 300;
            fastcgi_pass 127.0.0.1:$FCGIPORT;
        }
    }
}
CONF
if [ -f "$RUN/nginx.pid" ] && kill -0 "$(cat "$RUN/nginx.pid")" 2>/dev/null; then
    nginx -c "$RUN/nginx.conf" -s reload
else
    nginx -c "$RUN/nginx.conf"
fi

# Wait for the first page (the first request compiles the site's views).
for i in $(seq 1 120); do
    if curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$WEBPORT/Login.aspx" | grep -q 200; then
        echo "The site is up: http://127.0.0.1:$WEBPORT/Login.aspx"
        exit 0
    fi
    sleep 1
done
echo "The site did not answer; see $RUN/fastcgi.log" >&2
exit 1
