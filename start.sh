#!/usr/bin/env bash
# The start: builds, starts the stand-ins (the game server with the start scenario, the asset server),
# then the host; the stand-ins stop when the host ends. ./start.sh [--fresh] [DATA_FOLDER]
# DATA_FOLDER is the game's data folder (default ./data), kept between starts; --fresh empties it first.
# GAME_SCENARIO names the game server's scenario (default stubs/GameServer/scenarios/start.txt).
set -euo pipefail
cd "$(dirname "$0")"
fresh=
if [ "${1:-}" = --fresh ]; then fresh=1; shift; fi
export GAME_DATA_PATH="$(realpath -m "${1:-data}")"
[ -n "$fresh" ] && rm -rf "$GAME_DATA_PATH"
mkdir -p "$GAME_DATA_PATH"
export GAME_ASSET_URL="${GAME_ASSET_URL:-http://127.0.0.1:9702}"
dotnet build Game.slnx -v q -nologo -clp:ErrorsOnly >&2
stubs/GameServer/gameserver -scenario "${GAME_SCENARIO:-stubs/GameServer/scenarios/start.txt}" < /dev/null > >(sed -u 's/^/[gameserver] /') 2>&1 &
servers=$!
stubs/AssetServer/assetserver.sh "${GAME_ASSET_URL##*:}" < /dev/null > >(sed -u 's/^/[assetserver] /') 2>&1 &
servers="$servers $!"
trap 'kill $servers 2>/dev/null; wait' EXIT
sleep 1
dotnet run --project host --no-build
