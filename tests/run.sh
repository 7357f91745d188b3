#!/bin/sh
. /etc/firebird/3.0/SYSDBA.password
export ISC_USER ISC_PASSWORD
DB=localhost:/tmp/updategenerator$$.fdb
export CW_CONNECTION="database=$DB;user=$ISC_USER;password=$ISC_PASSWORD"
PASSED=0
sql() { echo "$1" | isql-fb -q $DB; }
check()
{
    OUT=$(dotnet run --project src/UpdateGenerator </dev/null)
    GENS=$(sql 'SET LIST ON;SELECT GEN_ID(BW_LOG_ID_GEN,0) B,GEN_ID(URL_LOG_ID_GEN,0) U FROM RDB$DATABASE;')
    if echo "$OUT" | grep -q "$1" && [ "$(echo $GENS)" = "$2" ]
    then
        PASSED=$((PASSED+1))
    else
        echo "$OUT" "$GENS"
        echo "$PASSED passed, 1 failed"
        exit 1
    fi
}
echo "CREATE DATABASE '$DB';" | isql-fb -q
sql 'CREATE TABLE BW_LOG_TABLE(BW_LOG_ID INT);CREATE TABLE URL_LOG_TABLE(URL_LOG_ID INT);CREATE GENERATOR BW_LOG_ID_GEN;CREATE GENERATOR URL_LOG_ID_GEN;COMMIT;'
check 'Updating URL table' 'B 1 U 1'
sql 'INSERT INTO BW_LOG_TABLE VALUES(3);INSERT INTO BW_LOG_TABLE VALUES(7);INSERT INTO URL_LOG_TABLE VALUES(12);INSERT INTO URL_LOG_TABLE VALUES(4);'
check 'Updating URL table' 'B 8 U 13'
echo "$PASSED passed, 0 failed"
