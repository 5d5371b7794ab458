#!/bin/sh
# Stand-in for the asset server: a static HTTP file server on 127.0.0.1 serving files/, which holds
# the game's expansion file as a blank placeholder. Usage: assetserver.sh [PORT] (default 9702; 0 picks
# a free port, printed in the "Serving HTTP on" line).
cd "$(dirname "$0")/files" && exec python3 -u -m http.server "${1:-9702}" --bind 127.0.0.1
