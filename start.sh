#!/bin/bash
# Builds the program and the stand-ins, lays the stand-ins and the placeholder skin beside the exe
# in bin/app, and starts the program from there with mono.
set -e
cd "$(dirname "$0")"
dotnet build GalGameTranslationShell.csproj -o bin/app
dotnet build stubs/Tools/Tools.csproj -o bin/tools
for tool in AGTH/agth c2tran/Cp2Tran jBeijingV6/JCTchs; do
    mkdir -p "bin/app/$(dirname $tool)"
    cp bin/tools/Tools.exe "bin/app/$tool.exe"
done
mkdir -p bin/app/Skins
cp stubs/Skins/DiamondBlue.ssk bin/app/Skins/
cd bin/app
exec mono GalGameTranslationShell.exe
