#!/usr/bin/env bash
# Builds both sites and serves them until stopped: one fastcgi-mono-server4 a site behind nginx
# on loopback. The company site on WEB_PORT (8080), the game site on GAME_PORT (8081).
# WEB_ROOT and GAME_ROOT name the folders served (Web/ and MirNet/ by default);
# NO_BUILD=1 skips the install and build; "bash run.sh build" installs and builds only.
set -euo pipefail
cd "$(dirname "$0")"

if [ -z "${NO_BUILD:-}" ]; then
    missing=()
    for p in mono-devel mono-fastcgi-server4 libmono-sqlite4.0-cil nginx sqlite3; do
        dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p")
    done
    if [ ${#missing[@]} -gt 0 ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends "${missing[@]}" >/dev/null
    fi
    dotnet build ELTEFEN.slnx -nologo -v q
fi
[ "${1:-}" = build ] && exit 0

WEB_ROOT=$(realpath "${WEB_ROOT:-Web}")
GAME_ROOT=$(realpath "${GAME_ROOT:-MirNet}")
WEB_PORT=${WEB_PORT:-8080}
GAME_PORT=${GAME_PORT:-8081}
run=$(mktemp -d)
chmod 755 "$run"
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM

# A fresh database from schema.sql where there is none.
[ -f "$WEB_ROOT/App_Data/site.db" ] || sqlite3 "$WEB_ROOT/App_Data/site.db" < "$WEB_ROOT/App_Data/schema.sql"
[ -f "$GAME_ROOT/App_Data/mirnet.db" ] || sqlite3 "$GAME_ROOT/App_Data/mirnet.db" < "$GAME_ROOT/App_Data/schema.sql"

# One fastcgi server a site, on the site's port + 1000.
fastcgi-mono-server4 --applications="/:$WEB_ROOT" --socket="tcp:127.0.0.1:$((WEB_PORT + 1000))" \
    --logfile="$run/web.log" --loglevels=Standard >/dev/null 2>&1 &
fastcgi-mono-server4 --applications="/:$GAME_ROOT" --socket="tcp:127.0.0.1:$((GAME_PORT + 1000))" \
    --logfile="$run/game.log" --loglevels=Standard >/dev/null 2>&1 &

# nginx's server block for a site: port, root
server() {
    cat <<CONF
    server {
        listen 127.0.0.1:$1;
        root $2;
        index Default.aspx Index.aspx index.htm;
        location ~* (^|/)(App_Data|bin|obj)(/|$) { return 404; }
        location ~* \.(cs|config|master|ascx|csproj|sql)$ { return 404; }
        location ~* \.(aspx|axd|ashx)$ {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$(($1 + 1000));
        }
    }
CONF
}

cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx.log;
events { worker_connections 256; }
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_max_body_size 20m;
    absolute_redirect off;
    charset utf-8;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
$(server "$WEB_PORT" "$WEB_ROOT")
$(server "$GAME_PORT" "$GAME_ROOT")
}
CONF
nginx -c "$run/nginx.conf" -g 'daemon off;' &
echo "Company site: http://127.0.0.1:$WEB_PORT/"
echo "Game site:    http://127.0.0.1:$GAME_PORT/"
wait
