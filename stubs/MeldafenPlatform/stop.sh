#!/usr/bin/env bash
# Stand-in for the Meldafen platform, written for this project: stops the service and azurite
# that start.sh started, and removes azurite's temp data folder.
here="$(cd "$(dirname "$0")" && pwd)"
run="$here/../../.run/meldafen"
for name in platform azurite; do
    if [ -f "$run/$name.pid" ]; then
        pid="$(cat "$run/$name.pid")"
        kill "$pid" 2>/dev/null || true
        for _ in $(seq 1 100); do
            kill -0 "$pid" 2>/dev/null || break
            sleep 0.1
        done
        rm -f "$run/$name.pid"
    fi
done
if [ -f "$run/data" ]; then
    rm -rf "$(cat "$run/data")"
    rm -f "$run/data"
fi
