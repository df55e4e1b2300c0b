#!/usr/bin/env bash
# Installs what is missing (Mono, the system SQLite), builds everything, starts the replacement server
# (stubs/UserInfoServer) on 127.0.0.1:5080, runs the tests, and stops the server, also when a test fails.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! ldconfig -p | grep -q 'libsqlite3\.so\.0' || ! command -v curl >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete libsqlite3-0 curl
fi

dotnet build src
dotnet build example
dotnet build stubs/UserInfoServer
dotnet build tests

Logging__LogLevel__Default=Warning dotnet stubs/UserInfoServer/bin/Debug/net10.0/UserInfoServer.dll --urls http://127.0.0.1:5080 &
server=$!
trap 'kill $server' EXIT
for i in $(seq 60); do
    curl -s -o /dev/null http://127.0.0.1:5080/Client/ClientTemplate?accountID=1 && break
    sleep 1
done

dotnet test tests --no-build
