#!/bin/bash
# Builds everything, starts the program on a fresh database, runs all tests, then stops the program.
set -e
cd "$(dirname "$0")"
dotnet build
./start.sh --reset
trap ./stop.sh EXIT
dotnet test tests/SiteTests/SiteTests.csproj --no-build
