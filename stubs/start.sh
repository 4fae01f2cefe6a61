#!/usr/bin/env bash
# Starts the app as a user would here: the backend stand-in on 127.0.0.1:5080, then the host
# stand-in, which creates and starts the app against it. Ctrl+C stops both.
set -e
cd "$(dirname "$0")/.."
dotnet build -v q -nologo stubs/Backend/Backend.csproj >/dev/null
dotnet build -v q -nologo stubs/AndroidHost/AndroidHost.csproj >/dev/null
dotnet stubs/Backend/bin/Debug/net10.0/Backend.dll 5080 &
backend=$!
trap 'kill $backend' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null; do sleep 0.2; done
dotnet stubs/AndroidHost/bin/Debug/net10.0/AndroidHost.dll http://127.0.0.1:5080
