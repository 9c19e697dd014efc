#!/bin/bash
# Builds the chart, copies it into example/bin and serves example/ on http://127.0.0.1:$PORT/ (default 8080)
# with fastcgi-mono-server4 behind nginx, until Ctrl-C or SIGTERM; stops when either server stops.
set -e
cd "$(dirname "$0")/.."
PORT=${PORT:-8080}
dotnet build src/UltraWebChart.csproj -nologo -v q
mkdir -p example/bin
cp src/bin/Debug/net48/*.dll example/bin/
app=$PWD/example
run=$(mktemp -d)
trap 'kill $fcgi $web 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
# Under root the nginx workers run as root too, so that they reach the server's socket.
cat > "$run/nginx.conf" <<CONF
$([ "$(id -u)" != 0 ] || echo "user root;")
pid $run/nginx.pid;
events {}
http {
	access_log off;
	client_body_temp_path $run/body;
	fastcgi_temp_path $run/fastcgi;
	proxy_temp_path $run/proxy;
	uwsgi_temp_path $run/uwsgi;
	scgi_temp_path $run/scgi;
	server {
		listen 127.0.0.1:$PORT;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME $app\$fastcgi_script_name;
			fastcgi_pass unix:$run/mono.sock;
		}
	}
}
CONF
fastcgi-mono-server4 --applications=/:"$app" --socket=unix --filename="$run/mono.sock" &
fcgi=$!
nginx -p "$run" -c "$run/nginx.conf" -g 'daemon off;' &
web=$!
echo "Serving http://127.0.0.1:$PORT/Default.aspx?type=FunnelChart (Ctrl-C stops)"
wait -n
