#!/usr/bin/env bash
# Pipes typed lines into the tester and reads the Redis list TestModel back.
cd "$(dirname "$0")/.." && dotnet build src -v q || exit 1
pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $2"; fi; }
run() { redis-cli del TestModel >/dev/null; printf "$1" | timeout 60 dotnet run --no-build --project src; echo "ended=$?"; }

out=$(run 'a\n\nb\n')
check "two lines sent in order" "$(redis-cli lrange TestModel 0 -1 | tr '\n' ' ')" '{"Message":"a"} {"Message":"b"} '
check "ends at end of input" "$(grep -c 成功 <<<"$out") ${out##*ended=}" "2 0"

out=$(QUEUE_SERVER=localhost:1 run 'a\n')
check "unreachable server" "$(grep -c 'not possible to connect' <<<"$out") $(redis-cli llen TestModel) ${out##*ended=}" "1 0 0"

echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
