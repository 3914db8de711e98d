#!/usr/bin/env bash
# Starts Put tool list on this machine against the stand-in host (stubs/TopSolidHost), after
# `dotnet build GalviDex.sln`. It lays out an install folder from the build output, with the
# WTMakeList stand-in and a .cfg that points the program at the stand-in host, and registers that
# folder in Mono's file registry.
# Usage: stubs/puttoollist.sh [host data file]   (default: stubs/TopSolidHost/example.host)
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
data="$(realpath "${1:-$root/stubs/TopSolidHost/example.host}")"
work="$(mktemp -d)"
install="$work/install"
port=$(( 20000 + RANDOM % 20000 ))
export MONO_IOMAP=all MONO_REGISTRY_PATH="$work/registry"

mkdir -p "$install/Exchange" "$MONO_REGISTRY_PATH"
# The program starts WTMakeList.exe in "<install>\", a folder name that MONO_IOMAP does not map
# for a new process: the link gives it.
ln -s install "$work/install\\"
cp "$root"/bin/WTTopSolidCAMPutToolList/Debug/{WTTopSolidCAMPutToolList.exe,WTTopSolidCAMPutToolList.exe.config,TopSolid.Automating.dll,libkernel32.so} \
   "$root"/bin/WTMakeList/Debug/WTMakeList.exe "$install/"
cat > "$install/OBRETIX-TopSolidCam-Interface.cfg" <<CFG
[OBRETIX-TopSolidCam-Interface]
OutputPath=$install/Exchange
HostAddress=127.0.0.1
HostPort=$port
CFG
csharp -e 'Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OBRETIX-TopSolidCAM-Interface.exe", "Path", "'"$install"'");'

mono "$root/bin/TopSolidHost/Debug/TopSolidHost.exe" "$data" "$port" &
host=$!
trap 'kill $host 2>/dev/null' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done

# Message boxes need a display: the current one, else Xvfb.
if [ -n "${DISPLAY:-}" ]; then
    mono "$install/WTTopSolidCAMPutToolList.exe"
else
    xvfb-run -a mono "$install/WTTopSolidCAMPutToolList.exe"
fi
echo "makelist.tls: $install/Exchange/makelist.tls"
