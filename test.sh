#!/usr/bin/env bash
# Builds and serves the site as run.sh does, runs the browser tests against it, then stops the servers.
set -e
cd "$(dirname "$0")"
./run.sh &
run_pid=$!
trap 'kill $run_pid; wait $run_pid' EXIT
until curl -s -o /dev/null http://127.0.0.1:8080/
do
    kill -0 $run_pid
    sleep 1
done
node --test test/
