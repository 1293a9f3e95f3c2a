#!/usr/bin/env bash
# Checks each job over HTTP, on a new SQLite file.
set -u
cd "$(dirname "$0")/.."
H=src/Ics/Gbjl/Zalvotia.Ics.Gbjl.HttpApi.Host
dotnet build $H -clp:ErrorsOnly || exit 1
tmp=$(mktemp -d) B=http://127.0.0.1:5087/api/ics/gbjl
dotnet $H/bin/Debug/net10.0/${H##*/}.dll --urls ${B%/api*} --ConnectionStrings:Default="Data Source=$tmp/db" >$tmp/log &
trap "kill $!" EXIT
for i in {1..60}; do curl -sf $B/infos/department/all >/dev/null && break; sleep 1; done
pass=0 fail=0
check() { [ "$2" = "$3" ] && pass=$((pass + 1)) || { fail=$((fail + 1)); echo "FAIL $1: got $2, want $3"; }; }
send() { curl -s -X $1 $B/$2 -H 'Content-Type: application/json' ${3:+-d "$3"}; }
sql() { sqlite3 $tmp/db "$1"; }
u() { printf '%08X-0000-0000-0000-000000000000' $1; }

d=($(for n in Works Safety Old; do send POST infos/department "{\"name\":\"$n\"}" | jq -r .id; done))
check rename "$(send PUT infos/department/$d '{"name":"Quality"}' | jq -r .name)" Quality
check page "$(send GET 'infos/department?MaxResultCount=2' | jq -c '[.totalCount, (.items|length)]') $(send GET 'infos/department?SkipCount=2' | jq '.items|length')" "[3,2] 1"
send DELETE infos/department/${d[2]}
check all "$(send GET infos/department/all | jq -c '[.items[].name]')" '["Quality","Safety"]'
check deleted "$(curl -s -o /dev/null -w '%{http_code}' $B/infos/department/${d[2]})" 500

a=$(u 10) b=$(u 11)
for t in GbjlProject GbjlSection GbjlJob; do sql "INSERT INTO $t VALUES ('$a', '$t')"; done
sql "INSERT INTO Members VALUES ('$a', 'Ann', '$a', '$a', '${d[1]^^}', '$a'), ('$b', 'Bob', NULL, NULL, NULL, NULL)"
record() { send POST records/daily-record "{\"memberId\":\"$1\",\"startTime\":\"2026-$2\",\"isOverTime\":${3:-false}}" | jq -r .id; }
{ record $a 02-02T08:00; record $a 02-03T08:00; record $a 02-03T19:00 true; record $a 03-01T08:00; } >/dev/null
send DELETE records/daily-record/$(record $a 02-04T08:00)
send PUT records/daily-record/$(record $a 02-05T08:00) "{\"memberId\":\"$a\",\"startTime\":\"2026-02-06T07:30\"}" >/dev/null
check records "$(send GET records/daily-record | jq -c '[.totalCount, .items[0].startTime]')" '[5,"2026-03-01T08:00:00"]'
report=$(send GET 'records/daily-record/monthly-report?Date=2026-02-10')
check report "$(jq -r '.items[] | "\(.member.name) \(.member.project.name) \(.items|length) " + ([.items[0:6][] | "\(.state)\(.startTime[11:16] // "")"] | join(","))' <<<"$report")" \
    $'Ann GbjlProject 28 1,008:00,219:00,1,1,007:30\nBob null 28 1,1,1,1,1,1'
curl -s -o $tmp/x.xlsx "$B/records/daily-record/monthly-report-export?Date=2026-02-10"
strings=$(unzip -p $tmp/x.xlsx xl/sharedStrings.xml | sed 's/<[^>]*>/ /g' | tr -s ' \n' ' ')
check export "${strings#*跟班月报}" "2026-02 姓名 项目 工区 部门 职务 $(seq -s ' ' 31) Ann GbjlProject GbjlSection Safety GbjlJob Bob 旷工 记工 加班 19:00 "

sql "INSERT INTO MessageRecords VALUES ('$(u 1)', '$a', 'm2', '2026-02-02'), ('$(u 2)', '$a', 'm4', '2026-02-04'), ('$(u 3)', '$b', 'm3', '2026-02-03');
  INSERT INTO PositionRecords SELECT printf('%08d-0000-0000-0000-000000000000', column3), column1, '2026-02-' || column2, column3, 0 FROM (VALUES
  ('$a', '02 08:00:10', 1), ('$a', '02 08:00:50', 2), ('$a', '03 17:30:00', 3), ('$a', '03 09:00:00', 4), ('$a', '04 09:00:00', 5), ('$b', '02 08:00:20', 6))"
check messages "$(send GET 'records/message-record?MaxResultCount=2' | jq -c '[.totalCount, .items[].content]')" '[3,"m4","m3"]'
check message "$(send GET records/message-record/$(u 3) | jq -r .content)" m3
range="MemberId=$a&StartTime=2026-02-02&EndTime=2026-02-03T23:59:59"
check minutes "$(send GET "records/position-record/list?$range" | jq -c '[.items[].longitude]')" '[1,4,3]'
check daily "$(send GET "records/position-record/daily-position?$range" | jq -c '[.items[] | "\(.date[:10]) \(.startTime[11:]) \(.endTime[11:])"]')" \
    '["2026-02-02 08:00:10 08:00:50","2026-02-03 09:00:00 17:30:00"]'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
