#!/usr/bin/env bash
# Starts the stand-ins in stubs/, runs the example against them, then stops them.
# Usage: bash example/run.sh LNG1 LAT1 LNG2 LAT2
set -eu
cd "$(dirname "$0")/.."
[ -d stubs/node_modules ] || npm ci --prefix stubs --no-audit --no-fund
dotnet build example -v q -nologo
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
for stub in smtp-server socket-server web-server; do
    node "stubs/$stub.js" > "/tmp/example-$stub.log" &
    pids+=($!)
done
sleep 1
MONO_IOMAP=all mono example/bin/Debug/net48/Example.exe "$@"
echo "Mail the SMTP stand-in received:"
cat /tmp/example-smtp-server.log
