#!/usr/bin/env bash
# Starts the stand-in resource server and the example together, and stops the server afterwards.
set -e
cd "$(dirname "$0")/.."
port=${PORT:-8642}
dotnet build example -nologo -v q
python3 stubs/ResourceServer/server.py example/data "$port" 2>/dev/null &
server=$!
trap 'kill $server' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.1; done
http_proxy="http://127.0.0.1:$port" dotnet example/bin/Debug/net10.0/Example.dll
