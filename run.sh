#!/usr/bin/env bash
# ./run.sh       installs what is missing, starts PostgreSQL, creates and loads the database when
#                missing, builds, and serves the site at http://127.0.0.1:8080/QLC/
# ./run.sh test  the same on a fresh database, then runs the tests and stops what it started
# ./run.sh stop  stops what an earlier ./run.sh started
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
STATE=/tmp/qlc-run
mkdir -p "$STATE/nginx/logs" "$STATE/nginx/tmp"

stop() {
    for name in nginx mono postgres; do
        if [ -f "$STATE/$name.pid" ]; then
            kill "$(cat "$STATE/$name.pid")" 2>/dev/null || true
            rm -f "$STATE/$name.pid"
        fi
    done
}

install() {
    local need=""
    command -v mono >/dev/null || need="$need mono-complete"
    command -v fastcgi-mono-server4 >/dev/null || need="$need mono-fastcgi-server4"
    command -v nginx >/dev/null || need="$need nginx"
    command -v curl >/dev/null || need="$need curl"
    [ -x /usr/lib/postgresql/15/bin/postgres ] || need="$need postgresql"
    if [ -n "$need" ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y $need
    fi
}

start_db() {
    pg_lsclusters -h | grep -q '^15 *main ' || pg_createcluster 15 main
    if ! pg_lsclusters -h | grep -q '^15 *main .* online'; then
        pg_ctlcluster 15 main start
        head -n 1 /var/lib/postgresql/15/main/postmaster.pid > "$STATE/postgres.pid"
    fi
    local admin="runuser -u postgres -- psql -qAt -v ON_ERROR_STOP=1"
    $admin -c "SELECT 1 FROM pg_roles WHERE rolname = 'qlc'" | grep -q 1 || $admin -c "CREATE ROLE qlc LOGIN PASSWORD 'qlc'"
    [ "${1:-}" = fresh ] && $admin -c "DROP DATABASE IF EXISTS qlc WITH (FORCE)"
    if ! $admin -c "SELECT 1 FROM pg_database WHERE datname = 'qlc'" | grep -q 1; then
        $admin -c "CREATE DATABASE qlc OWNER qlc ENCODING 'UTF8' TEMPLATE template0"
        PGPASSWORD=qlc psql -q -h 127.0.0.1 -U qlc -d qlc -v ON_ERROR_STOP=1 -f db/schema.sql -f db/seed.sql
    fi
}

start_site() {
    dotnet build src/QLC.csproj -nologo -v q
    fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 > "$STATE/mono.log" 2>&1 &
    echo $! > "$STATE/mono.pid"
    nginx -p "$STATE/nginx" -c "$ROOT/conf/nginx.conf" > "$STATE/nginx.log" 2>&1 &
    echo $! > "$STATE/nginx.pid"
    for _ in $(seq 1 120); do
        curl -sf -o /dev/null "http://127.0.0.1:8080/QLC/Index.aspx" && return 0
        sleep 1
    done
    echo "The site did not answer; see $STATE/mono.log" >&2
    return 1
}

case "${1:-}" in
    stop)
        stop
        ;;
    test)
        stop
        trap stop EXIT
        install
        start_db fresh
        start_site
        dotnet test tests/
        ;;
    *)
        stop
        install
        start_db
        start_site
        echo "Site: http://127.0.0.1:8080/QLC/  (stop it with ./run.sh stop)"
        ;;
esac
