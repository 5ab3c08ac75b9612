#!/usr/bin/env bash
# Installs what is missing, builds the game with its content and runs the tests headless.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export PATH="$PWD/scripts:$PATH" ALSOFT_DRIVERS=null
dotnet build tests/Insectopia.Tests
xvfb-run -a -s "-screen 0 1920x1080x24" dotnet test tests/Insectopia.Tests --no-build "$@"
