# Starts and stops the stand-ins the tests and the example talk to; source it from bash.
#   services_start [extra.sql ...]  installs missing Debian packages (mariadb-server, php-cli,
#                                   php-mysql), starts a fresh MariaDB under .run/ (socket only,
#                                   database commonres with Common.Resources/db/schema.sql, then
#                                   each extra .sql in order), the SQL gateway stand-in on
#                                   127.0.0.1:8088 and the label printer stand-in on 127.0.0.1:9100;
#                                   exports GATEWAY_URL and PRINTER_LOG (the labels received).
#   services_stop                   stops what services_start started.
# Quiet on success; on failure it says what failed, shows the log and returns 1.

SERVICES_REPO="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
SERVICES_RUN="$SERVICES_REPO/.run"

_services_fail() {
  echo "services: $1" >&2
  if [ -n "${2:-}" ] && [ -f "$2" ]; then tail -n 30 "$2" >&2; fi
  return 1
}

_services_packages() {
  local missing=() p
  for p in mariadb-server php-cli php-mysql; do
    [ "$(dpkg-query -W -f='${Status}' "$p" 2>/dev/null)" = "install ok installed" ] || missing+=("$p")
  done
  [ ${#missing[@]} -eq 0 ] && return 0
  mkdir -p "$SERVICES_RUN"
  { DEBIAN_FRONTEND=noninteractive apt-get update -q &&
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}"; } </dev/null >"$SERVICES_RUN/apt.log" 2>&1 ||
    _services_fail "could not install ${missing[*]}" "$SERVICES_RUN/apt.log"
}

# Stops the process in $SERVICES_RUN/$1.pid if it is still the one we started (its command line
# holds $2), and waits for it to end.
_services_kill() {
  local file="$SERVICES_RUN/$1.pid" pid i
  [ -f "$file" ] || return 0
  pid="$(cat "$file")"
  rm -f "$file"
  [ -n "$pid" ] && [ -r "/proc/$pid/cmdline" ] || return 0
  [[ "$(tr '\0' ' ' <"/proc/$pid/cmdline")" == *"$2"* ]] || return 0
  kill "$pid" 2>/dev/null || return 0
  for i in $(seq 1 300); do
    kill -0 "$pid" 2>/dev/null || return 0
    sleep 0.1
  done
  kill -9 "$pid" 2>/dev/null || true
}

# Waits up to $2 seconds for the command $3 to succeed while the process in $SERVICES_RUN/$1.pid
# is alive.
_services_wait() {
  local pid end=$((SECONDS + $2))
  pid="$(cat "$SERVICES_RUN/$1.pid")"
  while [ "$SECONDS" -le "$end" ] && kill -0 "$pid" 2>/dev/null; do
    eval "$3" >/dev/null 2>&1 && return 0
    sleep 0.2
  done
  return 1
}

services_stop() {
  _services_kill printer printer.py
  _services_kill gateway "php -S"
  _services_kill db mariadbd
  return 0
}

services_start() {
  _services_start "$@" || { services_stop; return 1; }
}

_services_start() {
  local run="$SERVICES_RUN" sock="$SERVICES_RUN/mysqld.sock" f
  for f in "$@"; do
    [ -f "$f" ] || { _services_fail "no such SQL file: $f"; return 1; }
  done
  _services_packages || return 1
  services_stop
  rm -rf "$run"
  mkdir -p "$run"

  mariadb-install-db --no-defaults --user=root --datadir="$run/db" --auth-root-authentication-method=normal \
    --skip-test-db </dev/null >"$run/db-install.log" 2>&1 ||
    { _services_fail "mariadb-install-db failed" "$run/db-install.log"; return 1; }
  mariadbd --no-defaults --user=root --datadir="$run/db" --socket="$sock" --pid-file="$run/mariadbd.pid" \
    --skip-networking --log-error="$run/db.log" --character-set-server=utf8mb4 \
    --collation-server=utf8mb4_general_ci --innodb-buffer-pool-size=32M </dev/null >/dev/null 2>&1 &
  echo $! >"$run/db.pid"
  _services_wait db 60 "mariadb-admin --no-defaults --socket='$sock' -uroot ping" ||
    { _services_fail "MariaDB did not start" "$run/db.log"; return 1; }
  mariadb --no-defaults --socket="$sock" -uroot -e "CREATE DATABASE commonres CHARACTER SET utf8mb4" \
    >"$run/load.log" 2>&1 || { _services_fail "could not create database commonres" "$run/load.log"; return 1; }
  for f in "$SERVICES_REPO/Common.Resources/db/schema.sql" "$@"; do
    mariadb --no-defaults --socket="$sock" -uroot --default-character-set=utf8mb4 commonres <"$f" \
      >"$run/load.log" 2>&1 || { _services_fail "could not load $f" "$run/load.log"; return 1; }
  done

  GW_DB_SOCKET="$sock" GW_DB_NAME=commonres GW_DB_USER=root \
    php -S 127.0.0.1:8088 "$SERVICES_REPO/stubs/gateway/index.php" </dev/null >"$run/gateway.log" 2>&1 &
  echo $! >"$run/gateway.pid"
  python3 "$SERVICES_REPO/stubs/printer/printer.py" "$run/labels.zpl" </dev/null >"$run/printer.log" 2>&1 &
  echo $! >"$run/printer.pid"

  _services_wait gateway 20 "python3 -c \"
import urllib.request, urllib.parse, sys
r = urllib.request.urlopen('http://127.0.0.1:8088/', urllib.parse.urlencode({'mode': 'select', 'query': 'SELECT 1'}).encode(), timeout=2).read()
sys.exit(r != b'1|;')\"" || { _services_fail "the gateway does not answer on 127.0.0.1:8088" "$run/gateway.log"; return 1; }
  _services_wait printer 20 "python3 -c \"
import socket, sys
s = socket.create_connection(('127.0.0.1', 9100), timeout=2); s.sendall(b'~hs\n')
sys.exit(s.recv(200).split(b',')[1] != b'0')\"" || { _services_fail "the printer does not answer on 127.0.0.1:9100" "$run/printer.log"; return 1; }

  export GATEWAY_URL="http://127.0.0.1:8088/"
  export PRINTER_LOG="$run/labels.zpl"
}
