#!/bin/bash
# Builds TestAddRef, runs it with no input in a new empty folder, and checks the fan command and the saved mode.
cd "$(dirname "$0")" || exit 1
src=$PWD/src dir=$(mktemp -d)
if dotnet build src -nologo -v q &&
    out=$(cd "$dir" && dotnet run --project "$src" --no-build < /dev/null) && echo "$out" &&
    grep -qx 'SetWmi 121 16777217' <<< "$out" && [ "$(cat "$dir/ModeBox.txt")" = Mode_Quiet ]
then
    echo "1 passed, 0 failed"
else
    echo "0 passed, 1 failed"
    exit 1
fi
