#!/bin/bash
# Builds, starts the sites in the background, runs the tests against them, then stops the sites.
cd "$(dirname "$0")"
./run.sh > /tmp/mailtoolkit-sites.log 2>&1 &
sites=$!
trap 'kill $sites; wait $sites' EXIT

# Wait until every site answers (the first request compiles the page)
for port in 8081 8082 8083 8084; do
    for i in $(seq 300); do
        curl -sf -o /dev/null http://127.0.0.1:$port/ && break
        kill -0 $sites 2>/dev/null || { cat /tmp/mailtoolkit-sites.log; exit 1; }
        sleep 1
    done
done

dotnet test tests/MailToolkit.Tests
