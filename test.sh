#!/bin/bash
# Starts the site on a fresh database with two saved diagrams, then checks the Data page and its postback.
cd "$(dirname "$0")"
db=src/App_Data/Diagram.sqlite
rm -f $db
sqlite3 $db ".read src/App_Data/Schema.sql" "INSERT INTO SaveDatabase VALUES (7, 'a', 'b'), (12, 'c', 'd')"
./start.sh &
trap 'kill $!' EXIT
url=127.0.0.1:8080/Data.aspx
for i in $(seq 120); do first=$(curl -sf $url) && break; sleep 1; done
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<<"$first"; }
back=$(curl -sf $url --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)")
passed=0 failed=0
for page in first back; do
    for text in '>7<' '>12<' HeadNode TailNode '"SourceNode":"Rectangle","TargetNode":"Ellipse"' \
        '"Name":"Basic Shapes"' '"Name":"Flow Shapes"' '"Name":"Electrical Shapes"' '"Name":"Connectors"'; do
        if [ "$(grep -oF "$text" <<<"${!page}" | wc -l)" = 1 ]; then
            ((passed++))
        else
            ((failed++)); echo "FAIL: $text once on the $page page"
        fi
    done
done
echo "$passed passed, $failed failed"
[ $failed = 0 ]
