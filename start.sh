#!/usr/bin/env bash
# Start: the server stand-in in the background, the Player in the foreground; the server stops when the Player quits.
# Settings (environment): LOGIN_PORT, GAME_PORT, PLAYER_ID, DATA_DIR, LANGUAGE, SERVER_TYPE, PHONE_PERMISSION, ACCOUNT_PERMISSION, VERIFY_MODE, OFFER_POINTS (see the README).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Game.sln -v q -nologo >&2
export LOGIN_PORT="${LOGIN_PORT:-33336}" GAME_PORT="${GAME_PORT:-33340}"
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll </dev/null &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$LOGIN_PORT") 2>/dev/null && break; sleep 0.1; done
dotnet stubs/Player/bin/Debug/net10.0/Player.dll
