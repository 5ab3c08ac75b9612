#!/usr/bin/env bash
# Installs what is missing, builds the game with its content and runs the tests headless
# (on a low virtual screen as wide as the layout: the game takes its size, and software rendering of small frames is fast).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export PATH="$PWD/scripts:$PATH" ALSOFT_DRIVERS=null
dotnet build tests/Insectopia.Tests
xvfb-run -a -s "-screen 0 1920x200x24" dotnet test tests/Insectopia.Tests --no-build "$@"
