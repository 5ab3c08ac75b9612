#!/usr/bin/env bash
# Installs what a new machine lacks to build, test and run the game (Debian packages), as root.
set -euo pipefail
packages="xvfb xauth libgl1 libgl1-mesa-dri libegl1 libsdl2-2.0-0 libopenal1 libopenal-dev libfreeimage3 libfreeimage-dev
  libfreetype6 libfreetype-dev fontconfig fonts-dejavu-core ffmpeg python3"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
fi
