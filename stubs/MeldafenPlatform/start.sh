#!/usr/bin/env bash
# Stand-in for the Meldafen platform, written for this project: starts azurite (its blob storage,
# data in a new temp folder) and the platform service in the background on 127.0.0.1, waits until
# both answer, and keeps their pids and logs in .run/meldafen at the repository root. stop.sh ends
# them. The ports are the ones in appsettings.json (Urls and Storage:BlobEndpoint).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
run="$here/../../.run/meldafen"
bash "$here/stop.sh"
mkdir -p "$run"
[ -x "$here/node_modules/.bin/azurite-blob" ] || (cd "$here" && npm ci --no-audit --no-fund)

wait_for() {
    for _ in $(seq 1 240); do
        [ "$(curl -s -o /dev/null -w '%{http_code}' "$1")" != 000 ] && return 0
        sleep 0.5
    done
    echo "$1 did not answer, see $run" >&2
    return 1
}

data="$(mktemp -d)"
echo "$data" > "$run/data"
"$here/node_modules/.bin/azurite-blob" --blobHost 127.0.0.1 --blobPort 10000 --location "$data" \
    --disableTelemetry --skipApiVersionCheck --silent > "$run/azurite.log" 2>&1 &
echo $! > "$run/azurite.pid"
wait_for http://127.0.0.1:10000/devstoreaccount1

dotnet build "$here/MeldafenPlatform.csproj" --artifacts-path "$run/art" -v q -nologo > "$run/build.log"
(cd "$here" && exec dotnet "$run/art/bin/MeldafenPlatform/debug/MeldafenPlatform.dll") > "$run/platform.log" 2>&1 &
echo $! > "$run/platform.pid"
wait_for http://127.0.0.1:5280/api/user
