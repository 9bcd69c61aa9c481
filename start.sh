#!/usr/bin/env bash
# Builds and starts the service on http://127.0.0.1:8080/: Mono's FastCGI server hosts the
# application in src/ and nginx serves HTTP in front of it. Ctrl-C stops both.
set -e
cd "$(dirname "$0")"
root=$(pwd)
dotnet build src/WSPaludismo.csproj
[ -f src/App_Data/Paludismo.db ] || sqlite3 src/App_Data/Paludismo.db < src/App_Data/Paludismo.sql
mkdir -p logs
fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 &
trap 'kill $!' EXIT
nginx -p "$root/" -c conf/nginx.conf
