#!/usr/bin/env bash
# Builds and starts the content-site / licence-server stand-in (stubs/ContentSite) on
# 127.0.0.1:${SITE_PORT:-8086}, data in ${SITE_DIR:-/tmp/sohuhao-site} (outside git).
set -e
here=$(cd "$(dirname "$0")" && pwd)
PORT=${SITE_PORT:-8086}
DIR=${SITE_DIR:-/tmp/sohuhao-site}
if curl -s -o /dev/null "http://127.0.0.1:$PORT/whoami"; then echo "content site already on $PORT"; exit 0; fi
dotnet build "$here/ContentSite/ContentSite.csproj" -c Release -o "$here/ContentSite/bin/out" -nologo -v q >/dev/null
mkdir -p "$DIR"
[ -f "$DIR/site.json" ] || cp "$here/ContentSite/site.json" "$DIR/"
nohup mono "$here/ContentSite/bin/out/ContentSite.exe" "$DIR" "$PORT" >"$DIR/site.log" 2>&1 &
for i in $(seq 1 30); do grep -q listening "$DIR/site.log" 2>/dev/null && break; sleep 1; done
echo "content site on http://127.0.0.1:$PORT"
