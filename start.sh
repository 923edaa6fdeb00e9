#!/usr/bin/env bash
# Builds the site, then serves it on http://127.0.0.1:$PORT/ with nginx in front of Mono's FastCGI
# server, until stopped. "./start.sh test" runs the tests against it instead, then stops both.
set -eu
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
run=$(mktemp -d)
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
fastcgi=$!
trap exit INT TERM
trap 'kill $fastcgi ${nginx:-}; rm -rf "$run"' EXIT
sed -e "s|@PORT@|$PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|; s|@ROOT@|$PWD/src|; s|@RUN@|$run|g" nginx.conf > "$run/nginx.conf"
nginx -p "$run" -c "$run/nginx.conf" -g 'daemon off;' &
nginx=$!
export SITE_URL=http://127.0.0.1:$PORT/
for i in $(seq 60); do curl -sf -o /dev/null "$SITE_URL" && break; sleep 1; done
echo "serving $SITE_URL"
if [ "${1:-}" = test ]; then dotnet test tests; else wait; fi
