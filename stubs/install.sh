# Sourced by the start scripts (puttoollist.sh, caminterface.sh), after `dotnet build GalviDex.sln`:
# lays out an install folder in a temporary folder, registers it in Mono's file registry
# (MONO_REGISTRY_PATH) as the App Paths entry of the CAM interface, and writes the .cfg with
# OutputPath (the install folder's Exchange), HostAddress=127.0.0.1 and HostPort. start_host starts
# the stand-in host (stubs/TopSolidHost) on a data file until the script ends; run_program runs a
# program of the install folder under MONO_IOMAP=all, on the current display or else under Xvfb.
root="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
work="$(mktemp -d)"
install="$work/install"
port=$(( 20000 + RANDOM % 20000 ))
export MONO_IOMAP=all MONO_REGISTRY_PATH="$work/registry"

mkdir -p "$install/Exchange" "$MONO_REGISTRY_PATH"
# A program that starts another in "<install>\", a folder name that MONO_IOMAP does not map for a
# new process: the link gives it.
ln -s install "$work/install\\"
cat > "$install/OBRETIX-TopSolidCam-Interface.cfg" <<CFG
[OBRETIX-TopSolidCam-Interface]
OutputPath=$install/Exchange
HostAddress=127.0.0.1
HostPort=$port
CFG
csharp -e 'Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OBRETIX-TopSolidCAM-Interface.exe", "Path", "'"$install"'");'

start_host() {
    mono "$root/bin/TopSolidHost/Debug/TopSolidHost.exe" "$1" "$port" &
    host=$!
    trap 'kill $host 2>/dev/null' EXIT
    until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
}

# Message boxes need a display: the current one, else Xvfb.
run_program() {
    if [ -n "${DISPLAY:-}" ]; then
        mono "$install/$1" "${@:2}"
    else
        xvfb-run -a mono "$install/$1" "${@:2}"
    fi
}
