#!/bin/bash
# Starts the back end with every stand-in it needs, all on 127.0.0.1:
#   API (nginx -> mono-fastcgi-server4 serving src/)   http://127.0.0.1:8080/api/...
#   SQL Server stand-in (stubs/SqlServer)               127.0.0.1,14330   data in .run/clinic.db
#   SMS, push and payment gateways stand-in (stubs/Gateways)  http://127.0.0.1:8090/   records in .run/gateways/
#   FTP server (Debian's python3-pyftpdlib)             ftp://clinic:clinic@127.0.0.1:2121/   files in .run/ftp/
#   Mail: written as .eml files into .run/mail/ (Web.config mailSettings)
# Usage: ./start.sh [--reset]   builds src/ when needed, starts everything, returns when the API answers;
#                               --reset makes the database afresh from the schema and sample data.
#        ./start.sh stop        stops everything it started.
# Runtime files (pids, logs) go to .run/ (not tracked).
cd "$(dirname "$0")"
ROOT="$PWD"
RUN="$ROOT/.run"

stop() {
    for p in nginx fastcgi sqlserver gateways ftp; do
        [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null
        rm -f "$RUN/$p.pid"
    done
    pkill -f "fastcgi-mono-server4.exe.*$ROOT/src" 2>/dev/null
    return 0
}

if [ "$1" = "stop" ]; then stop; exit 0; fi
stop
mkdir -p "$RUN" "$RUN/ftp/Uploaded_Files/Patient" "$RUN/ftp/Uploaded_Files/Doctor" "$RUN/mail"
[ "$1" = "--reset" ] && rm -f "$RUN/clinic.db"

setsid /usr/bin/python3 stubs/SqlServer/server.py --port 14330 --db "$RUN/clinic.db" > "$RUN/sqlserver.log" 2>&1 < /dev/null &
echo $! > "$RUN/sqlserver.pid"
if [ -f stubs/Gateways/server.py ]; then
    setsid /usr/bin/python3 stubs/Gateways/server.py --port 8090 --dir "$RUN/gateways" > "$RUN/gateways.log" 2>&1 < /dev/null &
    echo $! > "$RUN/gateways.pid"
fi
setsid /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u clinic -P clinic -d "$RUN/ftp" -w > "$RUN/ftp.log" 2>&1 < /dev/null &
echo $! > "$RUN/ftp.pid"
for i in $(seq 1 30); do
    (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && break
    sleep 0.5
done
if [ ! -f src/bin/MitaRen.dll ] || [ -n "$(find src -name '*.cs' -newer src/bin/MitaRen.dll | head -1)" ]; then
    dotnet build src/MitaRen.csproj -nologo -v q || exit 1
fi

setsid fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:9001 > "$RUN/fastcgi.log" 2>&1 < /dev/null &
echo $! > "$RUN/fastcgi.pid"
setsid nginx -p "$ROOT/" -c nginx.conf > "$RUN/nginx.log" 2>&1 < /dev/null &
echo $! > "$RUN/nginx.pid"

for i in $(seq 1 120); do
    if curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/api/Tababcom/getMeltalixConfig 2>/dev/null | grep -q 200; then
        echo "started: http://127.0.0.1:8080/api/..."
        exit 0
    fi
    sleep 1
done
echo "the API did not answer; see $RUN/*.log" >&2
exit 1
