#!/bin/bash
# Builds the site, makes its database when missing and serves http://127.0.0.1:8080/Data.aspx until stopped.
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q
[ -f src/App_Data/Diagram.sqlite ] || sqlite3 src/App_Data/Diagram.sqlite < src/App_Data/Schema.sql
trap 'kill $(jobs -p)' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf &
wait
