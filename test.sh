#!/usr/bin/env bash
# Builds WMS.sln, starts the stub WMS server on 127.0.0.1:8122 and runs the tests against it.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build WMS.sln
dotnet stubs/WmsServer/bin/Debug/net10.0/WmsServer.dll --urls http://127.0.0.1:8122 > stubs/WmsServer/bin/stub.log 2>&1 &
stub=$!
trap 'kill $stub' EXIT
for i in $(seq 1 30); do
  curl -sf http://127.0.0.1:8122/ > /dev/null && break
  sleep 1
done
dotnet test tests/WMS.Tests --no-build
