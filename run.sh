#!/usr/bin/env bash
# Builds 9-Card Golf and starts it on Mono: ./run.sh
# Builds it and runs its tests instead (under Xvfb when there is no display): ./run.sh test
set -e
here=$(cd "$(dirname "$0")" && pwd)
out="$here/src/bin/Release/net48"
export MONO_IOMAP=all
# On Windows the installer writes HKLM\SOFTWARE\IxneNix\9CardGolf\InstallDir; here Mono's
# file registry holds it, naming the folder with the program and its card images.
export MONO_REGISTRY_PATH="$here/.registry"
key="$MONO_REGISTRY_PATH/LocalMachine/software/ixnenix/9cardgolf"
mkdir -p "$key"
echo "<values><value name=\"InstallDir\" type=\"string\">$out</value></values>" > "$key/values.xml"
if [ "$1" = test ]; then
  dotnet build "$here/src/9CardGolf.csproj" -c Release
  run=""; [ -n "$DISPLAY" ] || run="xvfb-run -a"
  $run dotnet test "$here/tests/9CardGolf.Tests/9CardGolf.Tests.csproj" -c Release
else
  dotnet build "$here/src/9CardGolf.csproj" -c Release
  cd "$out" && exec mono 9CardGolf.exe
fi
