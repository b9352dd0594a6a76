#!/bin/bash
# Starts Obvilia under Mono: builds it when needed, gives it a writable copy of the registry stand-in
# (stubs/registry) through MONO_REGISTRY_PATH, and runs it under Xvfb when there is no display.
set -e
cd "$(dirname "$0")"
if [ ! -f Obvilia/bin/Debug/Obvilia.exe ] || [ ! -f Obvilia/dll/inseNeMis.dll ]; then
    dotnet build Obvilia.sln
fi
registry="${MONO_REGISTRY_PATH:-$HOME/.obvilia-registry}"
if [ ! -d "$registry" ]; then
    cp -r stubs/registry "$registry"
fi
export MONO_REGISTRY_PATH="$registry"
if [ -n "$DISPLAY" ]; then
    exec mono Obvilia/bin/Debug/Obvilia.exe
else
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono Obvilia/bin/Debug/Obvilia.exe
fi
