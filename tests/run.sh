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
job() { out=$("$1/Launcher" x "y z"); check "$?:$out" "0:$1
x
y z" "$2"; }
job "$d" "quoted name"
cp -r "$d" plain
job "$t/plain" "unquoted name"
chmod -x plain/Choochie.exe; plain/Launcher; check $? 1 "no run bit"
rm plain/Choochie.exe; plain/Launcher; check $? 2 "absent"
echo "$p passed, $f failed"
[ $f = 0 ]
