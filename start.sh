#!/bin/bash
# Starts the program against the stand-in back end: builds when an output is missing or older
# than the sources, starts stubs/server on the address in CytaNex/App.config (127.0.0.1),
# runs CytaNex.exe (arguments are passed on) and stops the server when the program ends, and
# with it every instance that it started again (个人设置, 升级).
set -e
cd "$(dirname "$0")"
exe=CytaNex/bin/Debug/net48/CytaNex.exe
server=stubs/server/bin/Debug/net48/Server.exe
if [ ! -f "$exe" ] || [ ! -f "$server" ] || \
   [ -n "$(find ValteZo CytaNex stubs \( -name bin -o -name obj \) -prune -o -type f -newer "$exe" -print -quit)" ]; then
    dotnet build CytaNex.sln
fi
url=$(sed -n 's/.*key="BaseUrl" value="\([^"]*\)".*/\1/p' CytaNex/App.config)
hostport=${url#http://}; hostport=${hostport%%/*}
mono "$server" "$url" &
server_pid=$!
trap 'kill $server_pid 2>/dev/null' EXIT
for i in $(seq 50); do
    (echo > "/dev/tcp/${hostport%:*}/${hostport#*:}") 2>/dev/null && break
    kill -0 $server_pid 2>/dev/null || { echo "the stand-in server did not start" >&2; exit 1; }
    sleep 0.2
done
status=0
CYTANEX_START=$$ mono "$exe" "$@" || status=$?
# a restarted program inherits the variable: wait until no such process is left
while grep -qsxz "CYTANEX_START=$$" /proc/[0-9]*/environ; do sleep 1; done
exit $status
