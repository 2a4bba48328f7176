#!/usr/bin/env bash
# Starts the stand-in resource server and the example together, and stops the server afterwards.
# `IpCsf` as the argument turns on the boot object's switch to the resource bucket.
set -e
cd "$(dirname "$0")/.."
port=${PORT:-8642}
dotnet build example -nologo -v q
# A short-lived certificate for the mirrors' and the bucket's hosts, which the server shows and the
# example trusts.
certs=$(mktemp -d)
trap 'rm -rf "$certs"' EXIT
openssl req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=res-bucket.example \
    -addext subjectAltName=DNS:res-bucket.example,DNS:*.sample-game.example -keyout "$certs/key.pem" -out "$certs/cert.pem" 2>/dev/null
python3 stubs/ResourceServer/server.py example/data "$port" "$certs/cert.pem" "$certs/key.pem" 2>/dev/null &
server=$!
trap 'kill $server; rm -rf "$certs"' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.1; done
http_proxy="http://127.0.0.1:$port" https_proxy="http://127.0.0.1:$port" SSL_CERT_FILE="$certs/cert.pem" \
    dotnet example/bin/Debug/net10.0/Example.dll "$@"
