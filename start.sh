#!/bin/bash
# Starts the update-server stand-in at the address of the ApiURL setting, then InstallCenter;
# the server ends with the program. Build first with: dotnet build
cd "$(dirname "$0")"
export PATH="$PWD/stubs/bin:$PATH"
config=src/bin/Debug/net48/InstallCenter.exe.config
api=$(sed -n '/name="ApiURL"/{n;s/.*<value>\(.*\)<\/value>.*/\1/p}' "$config")
mono stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe "$api" stubs/UpdateServer/products.txt &
server=$!
trap 'kill $server' EXIT
sleep 1
mono src/bin/Debug/net48/InstallCenter.exe
