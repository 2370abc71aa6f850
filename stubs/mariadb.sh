#!/usr/bin/env bash
# Stand-in for the MySQL server that Save connects to: MariaDB from Debian's packages, in a throwaway
# data folder, on 127.0.0.1:3333 with database jhcisdb and root/123456 (the form's designer defaults).
# Returns at once when that server already runs.
set -e
dir=/tmp/talvovia-mariadb
command -v mariadbd >/dev/null || PATH=$PATH:/usr/sbin
command -v mariadbd >/dev/null || { apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q mariadb-server; }
mariadb-admin -h127.0.0.1 -P3333 ping >/dev/null 2>&1 && exit 0
rm -rf "$dir" && mkdir -p "$dir"
mariadb-install-db --user=root --datadir="$dir/data" --skip-test-db >"$dir/install.log" 2>&1
mariadbd --user=root --datadir="$dir/data" --socket="$dir/sock" --port=3333 --bind-address=127.0.0.1 \
    >"$dir/server.log" 2>&1 &
for i in $(seq 60); do mariadb-admin --socket="$dir/sock" ping >/dev/null 2>&1 && break; sleep 0.5; done
mariadb --socket="$dir/sock" -uroot -e "CREATE DATABASE jhcisdb; ALTER USER root@localhost IDENTIFIED BY '123456';"
