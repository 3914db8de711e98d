#!/usr/bin/env bash
# Starts Put tool list on this machine against the stand-in host (stubs/TopSolidHost), after
# `dotnet build GalviDex.sln`, from an install folder that install.sh lays out, with the WTMakeList
# stand-in and a .cfg that points the program at the stand-in host.
# Usage: stubs/puttoollist.sh [host data file]   (default: stubs/TopSolidHost/example.host)
set -euo pipefail
data="$(realpath "${1:-$(dirname "$0")/TopSolidHost/example.host}")"
source "$(dirname "$0")/install.sh"

cp "$root"/bin/WTTopSolidCAMPutToolList/Debug/{WTTopSolidCAMPutToolList.exe,WTTopSolidCAMPutToolList.exe.config,TopSolid.Automating.dll,libkernel32.so} \
   "$root"/bin/WTMakeList/Debug/WTMakeList.exe "$install/"
start_host "$data"
run_program WTTopSolidCAMPutToolList.exe
echo "makelist.tls: $install/Exchange/makelist.tls"
