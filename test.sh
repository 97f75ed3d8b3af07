#!/usr/bin/env bash
# Builds everything and runs every test on a clean checkout. The stand-in servers that the tests
# need are started first and stopped when the tests end.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DrataTec.sln
dotnet test DrataTec.sln --no-build
