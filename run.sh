#!/usr/bin/env bash
# Builds the demo site, then serves it at http://127.0.0.1:8080/ until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src/WebTabControlDemo -nologo -v q
fastcgi-mono-server4 /applications=/:src/WebTabControlDemo /socket=tcp:127.0.0.1:9000 &
mono_pid=$!
nginx -p "$PWD" -e stderr -c nginx.conf &
nginx_pid=$!
trap 'kill $mono_pid $nginx_pid' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:8080/"
wait
