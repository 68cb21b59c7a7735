#!/usr/bin/env bash
# Stand-in build step: compiles the native ViewIO stand-in (ViewIO.cpp) into the library named by
# its argument, with the project's git commit as its Sha.
set -e
here=$(cd "$(dirname "$0")" && pwd)
sha=$(git -C "$here" rev-parse HEAD 2>/dev/null || echo unknown)
mkdir -p "$(dirname "$1")"
g++ -std=c++17 -O2 -shared -fPIC -DVIEWIO_SHA="\"$sha\"" -o "$1" "$here/ViewIO.cpp"
