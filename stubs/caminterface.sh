#!/usr/bin/env bash
# Starts the CAM interface program OBRETIX-TopSolidCam-Interface.exe on this machine, after
# `dotnet build GalviDex.sln`, from an install folder that install.sh lays out; the .cfg also names
# UserModelsPath, the folder Models with the tools' outlines T1.dxf to T5.dxf. The install folder
# (the data folder) holds the holder parts' model holder.stl.
#   stubs/caminterface.sh /config          the configuration dialog
#   stubs/caminterface.sh [tool numbers]   the export of the tools (default: 1 2) to the stand-in
#                                          host on stubs/TopSolidHost/example.host; it loads the
#                                          tools of stubs/caminterface-tools.sql into the database
#                                          of stubs/mariadb.sh, which must be running
set -euo pipefail
source "$(dirname "$0")/install.sh"

cp "$root"/bin/OBRETIX-TopSolidCam-Interface/Debug/*.{exe,dll,config,so,cfg} "$install/"
mkdir "$install/Models"
for tool in T1 T2 T3 T4 T5; do cp "$root/tests/DXF/tool.dxf" "$install/Models/$tool.dxf"; done
cp "$root/tests/Models/holder.stl" "$install/"
echo "UserModelsPath=$install/Models" >> "$install/OBRETIX-TopSolidCam-Interface.cfg"
if [ "${1:-}" != "/config" ]; then
    mariadb -h 127.0.0.1 -P 3310 -u galvidex -pgalvidex galvidex < "$root/stubs/caminterface-tools.sql"
    start_host "$root/stubs/TopSolidHost/example.host"
fi
[ $# -gt 0 ] || set -- 1 2
set +e
run_program OBRETIX-TopSolidCam-Interface.exe "$@"
echo "return code $?; cfg: $install/OBRETIX-TopSolidCam-Interface.cfg; exchange: $install/Exchange"
