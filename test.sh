#!/bin/bash
# Starts the site, checks the RequestTMB redirect and its error path, then stops the site.
cd "$(dirname "$0")"
LOG=src/readonly/elvelor.com.20231229/App_Data/Log/PG
URL=http://127.0.0.1:8091
rm -rf "$LOG"
setsid bash start.sh > /tmp/RequestTMB-site.log 2>&1 &
PID=$!
trap 'kill -- -$PID' EXIT
for i in $(seq 60); do curl -sf -o /dev/null $URL/Error.aspx && break; sleep 1; done
passed=0 failed=0
check() {
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$2', want '$3'"; fi
}
answer() { curl -s -o /dev/null -w '%{http_code} %header{location}' "$URL/$1"; }

check "redirect to TMB" "$(answer 'RequestTMB.aspx?TMBUrl=https://bank.example/login&MD=M1&PID=P2&AMT=100.50&CRN=THB&RU=https://shop.example/back%3Forder%3D7%26step%3D2')" \
    "302 https://bank.example/login?Action.ShoppingMallOnlineShareTrading.Login=Y&BankId=TMB&MD=M1&PID=P2&AMT=100.50&ITC=&CRN=THB&PRN=&CG=&USER_LANG_ID=&UserType=&AppType=&RU=https%3a%2f%2fshop.example%2fback%3forder%3d7%26step%3d2"
check "other site goes to Error.aspx" "$(answer 'RequestTMB.aspx?TMBUrl=https://other.example/login')" "302 /Error.aspx"
check "Error.aspx opens" "$(answer Error.aspx)" "200 "
check "failure is logged" "$(grep -c 'RequestTMB.aspx.Page_Load.*Exception' "$LOG"/*.log)" 1

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
