#!/usr/bin/env bash
# Installs what is missing, builds, serves copies of both sites with fresh databases on free
# loopback ports, runs the tests against them, and stops the servers.
set -euo pipefail
cd "$(dirname "$0")"
bash run.sh build

free_port() {
    local p
    for p in $(shuf -i 20000-29000 -n 50); do
        (exec 3<>"/dev/tcp/127.0.0.1/$p") 2>/dev/null || (exec 3<>"/dev/tcp/127.0.0.1/$((p + 1000))") 2>/dev/null \
            || { echo "$p"; return; }
    done
}

copy=$(mktemp -d)
chmod 755 "$copy"
cp -r Web "$copy/web"
cp -r MirNet "$copy/game"
rm -f "$copy"/web/App_Data/*.db "$copy"/game/App_Data/*.db
export WEB_PORT=$(free_port) GAME_PORT=$(free_port)
WEB_ROOT="$copy/web" GAME_ROOT="$copy/game" NO_BUILD=1 bash run.sh > "$copy/run.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; wait $server 2>/dev/null; rm -rf "$copy"' EXIT

for _ in $(seq 60); do
    curl -sf -o /dev/null "http://127.0.0.1:$WEB_PORT/Login/Login.aspx" && curl -sf -o /dev/null "http://127.0.0.1:$GAME_PORT/Login.aspx" && break
    sleep 1
done
export WEB_URL="http://127.0.0.1:$WEB_PORT/" GAME_URL="http://127.0.0.1:$GAME_PORT/"
export WEB_DB="$copy/web/App_Data/site.db" GAME_DB="$copy/game/App_Data/mirnet.db"
dotnet test tests/Tests.csproj --no-build -nologo "$@"
