#!/usr/bin/env bash
# Builds everything and runs every test on a clean checkout. The stand-in servers that the tests
# need are started first and stopped when the tests end.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DrataTec.sln
# The Meldafen platform stand-in and azurite (the tests find them at their default settings).
trap 'bash stubs/MeldafenPlatform/stop.sh' EXIT
bash stubs/MeldafenPlatform/start.sh
dotnet test DrataTec.sln --no-build
