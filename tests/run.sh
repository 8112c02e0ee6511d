#!/bin/sh
# Builds Launcher into a folder whose name holds a space, puts the stand-in beside it, and runs it from elsewhere.
cd "$(dirname "$0")/.." || exit 1
t=$(mktemp -d)
trap 'rm -rf "$t"' EXIT
d="$t/with space"
dotnet build src -o "$d" >/dev/null || exit 1
cp stubs/Choochie.exe "$d"
p=0 f=0
check() { if [ "$1" = "$2" ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $3: $1"; fi; }
cd "$t"
out=$("$d/Launcher" x "y z"); check "$?:$out" "0:$d
x
y z" "quoted name"
cp -r "$d" plain
out=$(plain/Launcher x "y z"); check "$?:$out" "0:$t/plain
x
y z" "unquoted name"
chmod -x plain/Choochie.exe; plain/Launcher; check $? 1 "no run bit"
rm plain/Choochie.exe; plain/Launcher; check $? 2 "absent"
echo "$p passed, $f failed"
[ $f = 0 ]
