#!/usr/bin/env bash
# Builds prgsize and runs the built program on files made in a temporary folder.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -nologo -v q || exit 1
prg=src/bin/Debug/net10.0/prgsize
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
passed=0 failed=0
check() {
    if [ "$2" = "$3" ]; then passed=$((passed + 1))
    else failed=$((failed + 1)); echo "FAIL: $1: got '$2', want '$3'"; fi
}

head -c 1026 /dev/zero > "$tmp/1026"
check "1026-byte file gives its size less two, low byte first" \
    "$("$prg" "$tmp/1026" | od -An -tu1 | xargs)" "0 4"

head -c 1 /dev/zero > "$tmp/1"
"$prg" "$tmp/1" > "$tmp/out" 2> "$tmp/err"
check "1-byte file writes nothing and reports the error" \
    "$(wc -c < "$tmp/out") $(head -n 1 "$tmp/err" | cut -d: -f1)" "0 System.OverflowException"

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
