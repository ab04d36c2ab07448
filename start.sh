#!/usr/bin/env bash
# Builds the game and the game server stand-in, starts the server in the background unless one already
# listens on GAME_SERVER (it keeps running for the next start and for a second client, which runs this again
# with its own GAME_DATA_DIR; its one-time-password mails print here), then the game, which reads the
# player's actions on standard input.
set -e
cd "$(dirname "$0")"
server="${GAME_SERVER:-127.0.0.1:9090}"
for project in host/Host.csproj stubs/GameServer/GameServer.csproj; do
	dotnet build "$project" -nologo -v q > /tmp/game-build.log 2>&1 || { cat /tmp/game-build.log; exit 1; }
done
if ! (exec 3<> "/dev/tcp/${server%:*}/${server##*:}") 2> /dev/null; then
	nohup dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll < /dev/null 2>&1 | cat >&2 &
	for _ in $(seq 50); do (exec 3<> "/dev/tcp/${server%:*}/${server##*:}") 2> /dev/null && break; sleep 0.1; done
fi
exec dotnet host/bin/Debug/net10.0/Host.dll
