#!/bin/sh
# Serves the site at http://127.0.0.1:8080/FairValueCalculator.aspx
cd "$(dirname "$0")"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
exec nginx -p "$PWD" -c nginx.conf -g "daemon off;"
