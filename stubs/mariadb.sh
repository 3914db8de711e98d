#!/usr/bin/env bash
# Stand-in for the SQL Server of the code's MSSQL data source: a MariaDB server of its own on
# 127.0.0.1:3310, data folder $GALVIDEX_DB_DIR (default /tmp/galvidex-mariadb), with
# lower_case_table_names=1 and sql_mode MSSQL, holding database galvidex (user galvidex,
# password galvidex, as src/WTDataProvider.cfg names them) loaded from
# src/GalviDex.sql. Needs Debian's mariadb-server.
#   stubs/mariadb.sh start   starts it on a fresh data folder and loads the schema
#   stubs/mariadb.sh stop    stops it and removes the data folder
set -euo pipefail
PATH="$PATH:/usr/sbin"
repo="$(cd "$(dirname "$0")/.." && pwd)"
dir="${GALVIDEX_DB_DIR:-/tmp/galvidex-mariadb}"
sock="$dir/mariadbd.sock"
user=()
[ "$(id -u)" -ne 0 ] || user=(--user=root)
sql() { mariadb --socket="$sock" -u "$(id -un)" "$@"; }

case "${1:-}" in
start)
    rm -rf "$dir"
    mkdir -p "$dir/data"
    cat > "$dir/my.cnf" <<CNF
[mariadbd]
datadir=$dir/data
socket=$sock
pid-file=$dir/mariadbd.pid
bind-address=127.0.0.1
port=3310
lower_case_table_names=1
sql_mode=MSSQL,STRICT_TRANS_TABLES
CNF
    mariadb-install-db --defaults-file="$dir/my.cnf" "${user[@]}" --skip-test-db > "$dir/install.log" 2>&1 \
        || { cat "$dir/install.log"; exit 1; }
    mariadbd --defaults-file="$dir/my.cnf" "${user[@]}" > "$dir/server.log" 2>&1 &
    for _ in $(seq 60); do
        mariadb-admin --socket="$sock" -u "$(id -un)" ping > /dev/null 2>&1 && break
        sleep 0.5
    done
    mariadb-admin --socket="$sock" -u "$(id -un)" ping > /dev/null || { cat "$dir/server.log"; exit 1; }
    sql <<SQL
CREATE DATABASE galvidex;
CREATE USER galvidex@'127.0.0.1' IDENTIFIED BY 'galvidex';
GRANT ALL ON galvidex.* TO galvidex@'127.0.0.1';
SQL
    sql galvidex < "$repo/src/GalviDex.sql"
    ;;
stop)
    [ ! -S "$sock" ] || mariadb-admin --socket="$sock" -u "$(id -un)" shutdown
    rm -rf "$dir"
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
