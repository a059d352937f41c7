#!/usr/bin/env bash
# The start: builds, starts the PhotoService stand-in on 127.0.0.1 (a free port) with the example's data, runs the host example.
set -e
cd "$(dirname "$0")/.."
tmp=$(mktemp -d)
trap 'kill $service 2>/dev/null; rm -rf "$tmp"' EXIT
for project in stubs/PhotoService/PhotoService.csproj example/Belvarel.Example.csproj; do
	dotnet build "$project" -nologo -v q > "$tmp/build.log" || { cat "$tmp/build.log"; exit 1; }
done
dotnet stubs/PhotoService/bin/Debug/net10.0/PhotoService.dll --data example/data/service --port 0 --store "$tmp/received" > "$tmp/url" &
service=$!
until [ -s "$tmp/url" ]; do kill -0 $service; sleep 0.2; done
export BELVAREL_WS_URL=$(head -n 1 "$tmp/url")
echo "PhotoService stand-in: $BELVAREL_WS_URL (orders received into $tmp/received)"
dotnet example/bin/Debug/net10.0/Belvarel.Example.dll example/data/phone
