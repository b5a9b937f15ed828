#!/usr/bin/env bash
# Starts Evolution.exe with the stand-ins it needs: builds the solution when bin/Evolution.exe is missing, sets up the
# forms' fonts (stubs/fonts), starts the SQL Server stand-in (port 1433, or EVOLUTION_SQL_PORT) with the database
# Evolution, made from the schema when it doesn't exist yet (run/sqlserver), and the web-service stand-ins
# (stubs/hosting), then runs the program under Mono, under Xvfb when there is no display. On the program's first start
# its settings file (bin/Evolution.UserConfig) is written with the server and database, as the program saves them once
# it has found them. The stand-ins stop when the program ends.
set -uo pipefail
cd "$(dirname "$0")"

[ -f bin/Evolution.exe ] || dotnet build Evolution.sln -nologo -v q || exit 1

# The forms' fonts, Tahoma and Microsoft Sans Serif, taken as a face of their measure (stubs/fonts).
dpkg -s fonts-urw-base35 >/dev/null 2>&1 || DEBIAN_FRONTEND=noninteractive apt-get install -y -qq fonts-urw-base35 >/dev/null
cmp -s stubs/fonts/evolution-fonts.conf /etc/fonts/conf.d/29-evolution-fonts.conf || cp stubs/fonts/evolution-fonts.conf /etc/fonts/conf.d/29-evolution-fonts.conf

PORT=${EVOLUTION_SQL_PORT:-1433}
mkdir -p run/sqlserver
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll Port=$PORT DataFolder=run/sqlserver \
	Load=Evolution=006_Evolution/Database/Evolution.sql >run/sqlserver.log 2>&1 &
SQL_PID=$!
trap 'kill $SQL_PID 2>/dev/null; stubs/hosting/hosting.sh stop' EXIT
for _ in $(seq 1 150); do
	(exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break
	kill -0 $SQL_PID 2>/dev/null || { cat run/sqlserver.log; exit 1; }
	sleep 0.2
done

export MONO_IOMAP=all
stubs/hosting/hosting.sh start || exit 1

if [ ! -f bin/Evolution.UserConfig ]; then
	SERVER=127.0.0.1
	[ "$PORT" = 1433 ] || SERVER="127.0.0.1,$PORT"
	echo "<configuration><ServerName>$SERVER</ServerName><DatabaseName>Evolution</DatabaseName></configuration>" >bin/Evolution.UserConfig
fi

if [ -n "${DISPLAY:-}" ]; then
	mono bin/Evolution.exe
else
	xvfb-run -a -s "-screen 0 1280x1024x24" mono bin/Evolution.exe
fi
