#!/usr/bin/env bash
# Builds the site, makes its database from src/Web/App_Data/schema.sql where it is missing, and serves it
# at http://127.0.0.1:$PORT/ (8080 by default): fastcgi-mono-server4 on 127.0.0.1:$FASTCGI_PORT (9000)
# behind nginx. Stops both when it ends (Ctrl-C, or a kill of its process id).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
SITE=$PWD/src/Web
dotnet build src/Web/Web.csproj -nologo -v q
[ -f "$SITE/App_Data/site.db" ] || sqlite3 "$SITE/App_Data/site.db" < "$SITE/App_Data/schema.sql"
RUN=$(mktemp -d)
sed -e "s|@PORT@|$PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|; s|@SITE@|$SITE|; s|@RUN@|$RUN|" nginx.conf > "$RUN/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
nginx -c "$RUN/nginx.conf" -g "daemon off;" &
echo "Serving http://127.0.0.1:$PORT/"
wait -n
