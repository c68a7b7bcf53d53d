#!/usr/bin/env bash
# The start: the stand-in game server and the program, stopped together (Ctrl+C).
set -e
cd "$(dirname "$0")"
dotnet build -v q host/Host.csproj
dotnet build -v q stubs/GameServer/GameServer.csproj
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --accounts accounts.json & server=$!
trap 'kill $server 2>/dev/null' EXIT
GAME_SERVER_IP="${GAME_SERVER_IP:-127.0.0.1}" dotnet host/bin/Debug/net10.0/Host.dll
