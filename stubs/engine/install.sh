#!/usr/bin/env bash
# Installs the engine stand-in (engine.py, see its header) as core/sing-box.exe and core/shoes.exe
# under the app-data folder given, where the app looks for its engines. Linux only: on Windows the
# app runs the real engines.
#   bash stubs/engine/install.sh APP_DATA_FOLDER
set -euo pipefail
dest=${1:?usage: install.sh APP_DATA_FOLDER}
here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
mkdir -p "$dest/core"
for name in sing-box.exe shoes.exe; do
  install -m 755 "$here/engine.py" "$dest/core/$name"
done
