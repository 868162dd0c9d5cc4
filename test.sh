#!/usr/bin/env bash
# Builds and starts the application on a fresh database, runs the tests against it over HTTP, and stops it.
set -e
cd "$(dirname "$0")"
if [ "$(uname -m)" != x86_64 ]; then
    echo "skipped: SQLite.Interop.dll is served for linux-x64 only, so the database cannot open on $(uname -m)"
    exit 0
fi
rm -f src/App_Data/DBLIBRARY.db
setsid ./start.sh > /tmp/librarymvc-start.log 2>&1 &
server=$!
trap 'kill -- -$server 2>/dev/null' EXIT
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/AdminLogin/Login && break; sleep 1; done
dotnet test tests
