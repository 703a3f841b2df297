#!/usr/bin/env bash
# Usage: bash run.sh test | bash run.sh example
# Installs Mono when it is missing, builds, starts the SQL Server stand-in (stubs/SqlServer) on a
# fresh database, runs the NUnit tests or the example under Mono, and stops the stand-in.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete
fi
dotnet build BookShopOnline.slnx -c Release
dotnet build stubs/SqlServer -c Release
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 51433 db/BookShopOnline.sql BookShopOnline.TestClass/TestData.sql &
server=$!
trap 'kill $server' EXIT
until (echo > /dev/tcp/127.0.0.1/51433) 2>/dev/null; do kill -0 $server; sleep 0.5; done
case "${1:-test}" in
    test) mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" \
        BookShopOnline.TestClass/bin/Release/net48/BookShopOnline.TestClass.dll --noresult ;;
    example) mono example/bin/Release/net48/Example.exe ;;
esac
