#!/bin/bash
# Stops what start.sh started: nginx, the site and PostgreSQL.
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
[ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null
if [ -f "$RUN/fastcgi.pid" ]; then
    kill -- -"$(cat "$RUN/fastcgi.pid")" 2>/dev/null || kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null
    rm -f "$RUN/fastcgi.pid"
fi
PGDATA="/tmp/office-pgdata-$(echo "$ROOT" | md5sum | cut -c1-8)"
[ -d "$PGDATA" ] && runuser -u postgres -- /usr/lib/postgresql/15/bin/pg_ctl -D "$PGDATA" -m fast stop >/dev/null 2>&1
exit 0
