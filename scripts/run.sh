#!/usr/bin/env bash
# Starts the backend stand-in (stubs/backend) and the game against it; under Xvfb when there is no display.
# Run it from the folder that holds LoginCredentials.json and decks/ (default: the repository's root).
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
port="${INSECTOPIA_BACKEND_PORT:-8080}"
export PATH="$root/scripts:$PATH" INSECTOPIA_BACKEND_URL="http://127.0.0.1:$port/"
[ -e /dev/snd ] || export ALSOFT_DRIVERS=null  # no sound card: OpenAL plays to nothing
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  python3 "$root/stubs/backend/server.py" --port "$port" -q &
  trap 'kill $!' EXIT
fi
dotnet build "$root/src" -v q
game="$root/src/bin/Debug/net10.0/Insectopia"
if [ -n "${DISPLAY:-}" ]; then "$game"; else xvfb-run -a -s "-screen 0 1920x1080x24" "$game"; fi
