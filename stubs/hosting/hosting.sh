#!/usr/bin/env bash
# Starts or stops the ASP.NET hosting on 127.0.0.1:80 that serves the sites listed in stubs/hosting/sites by host name:
# one fastcgi-mono-server4 (Mono's ASP.NET, an application per host name) behind nginx. Its configuration, logs and
# process ids go to run/hosting/.   Usage: stubs/hosting/hosting.sh start|stop
set -uo pipefail
ROOT=$(cd "$(dirname "$0")/../.." && pwd)
RUN=$ROOT/run/hosting
SOCKET=$RUN/fastcgi.sock

stop() {
	local name pid
	for name in nginx fastcgi; do
		[ -f "$RUN/$name.pid" ] || continue
		pid=$(cat "$RUN/$name.pid")
		kill "$pid" 2>/dev/null
		for _ in $(seq 50); do
			kill -0 "$pid" 2>/dev/null || break
			sleep 0.1
		done
		rm -f "$RUN/$name.pid"
	done
	rm -f "$SOCKET"
}

start() {
	stop
	mkdir -p "$RUN/tmp"
	local apps=() servers='' hosts site project name
	while read -r hosts site project; do
		case "$hosts" in ''|'#'*) continue ;; esac
		if [ -n "$project" ] && [ ! -d "$ROOT/$site/bin" ]; then
			dotnet build "$ROOT/$project" -nologo -v q >"$RUN/build.log" 2>&1 || { cat "$RUN/build.log"; return 1; }
		fi
		for name in ${hosts//,/ }; do
			apps+=("$name:80:/:$ROOT/$site")
			[ "$name" = localhost ] || grep -qE "^127\.0\.0\.1[[:space:]](.*[[:space:]])?$name([[:space:]]|\$)" /etc/hosts || echo "127.0.0.1 $name" >>/etc/hosts
		done
		servers+="
	server {
		listen 127.0.0.1:80;
		server_name ${hosts//,/ };
		root $ROOT/$site;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_param PATH_INFO \"\";
			fastcgi_index Default.aspx;
			fastcgi_pass unix:$SOCKET;
		}
	}"
	done <"$ROOT/stubs/hosting/sites"
	cat >"$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events { worker_connections 256; }
http {
	access_log off;
	client_max_body_size 100m;
	client_body_temp_path $RUN/tmp; fastcgi_temp_path $RUN/tmp; proxy_temp_path $RUN/tmp; uwsgi_temp_path $RUN/tmp; scgi_temp_path $RUN/tmp;
$servers
}
CONF
	local IFS=,
	fastcgi-mono-server4 --applications="${apps[*]}" --socket=unix:"$SOCKET" --logfile="$RUN/fastcgi.log" >"$RUN/fastcgi.out" 2>&1 &
	echo $! >"$RUN/fastcgi.pid"
	unset IFS
	nginx -c "$RUN/nginx.conf" || return 1
	for _ in $(seq 100); do
		[ -S "$SOCKET" ] && chmod 666 "$SOCKET" && return 0
		sleep 0.2
	done
	echo "fastcgi-mono-server4 did not start: see $RUN/fastcgi.out" >&2
	return 1
}

case "${1:-}" in
	start) start ;;
	stop) stop ;;
	*) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
