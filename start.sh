#!/usr/bin/env bash
# Builds the application, makes the database from its schema when it is missing,
# and serves it on http://127.0.0.1:8080 (nginx + fastcgi-mono-server4) until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src/LIBRARYMVC.csproj -nologo -v q
[ -f src/App_Data/DBLIBRARY.db ] || sqlite3 src/App_Data/DBLIBRARY.db < src/App_Data/DBLIBRARY.sql
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
trap 'kill $!' EXIT
nginx -p "$PWD" -c nginx.conf
