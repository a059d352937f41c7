#!/usr/bin/env bash
# The start: builds, starts the PhotoService stand-in on 127.0.0.1 (a free port) with the example's data, runs the host example.
set -e
cd "$(dirname "$0")/.."
tmp=$(mktemp -d)
trap 'kill $service $pc 2>/dev/null; rm -rf "$tmp"' EXIT
for project in stubs/PhotoService/PhotoService.csproj example/Belvarel.Example.csproj; do
	dotnet build "$project" -nologo -v q > "$tmp/build.log" || { cat "$tmp/build.log"; exit 1; }
done
dotnet stubs/PhotoService/bin/Debug/net10.0/PhotoService.dll --data example/data/service --port 0 --store example/received/service > "$tmp/url" &
service=$!
until [ -s "$tmp/url" ]; do kill -0 $service; sleep 0.2; done
export BELVAREL_WS_URL=$(head -n 1 "$tmp/url")
echo "PhotoService stand-in: $BELVAREL_WS_URL (orders received into example/received/service)"
# The photographer's PC that Wi-Fi transfer finds on the device's network: the same stand-in in local mode on 127.0.0.1:599.
dotnet stubs/PhotoService/bin/Debug/net10.0/PhotoService.dll --data example/data/service --port 599 --local --store example/received/pc > "$tmp/pc-url" &
pc=$!
echo "Photographer's PC stand-in: 127.0.0.1:599 (orders received into example/received/pc)"
dotnet example/bin/Debug/net10.0/Belvarel.Example.dll example/data/phone
