#!/bin/bash
# Starts the example under an unlicensed install: the install's registry entry (a stand-in for
# the installer) lives in a private Mono registry store, and its folder holds no licence file.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
store=$(mktemp -d)
key="$store/LocalMachine/software/wow6432node/elvolio4"
mkdir -p "$key" "$store/install"
printf '<values>\n<value name="keypathf4" type="string">%s</value>\n</values>\n' "$store/install" > "$key/values.xml"
dotnet build "$here/Example.csproj" -v q -nologo
MONO_REGISTRY_PATH="$store" exec mono "$here/bin/Debug/net48/Example.exe"
