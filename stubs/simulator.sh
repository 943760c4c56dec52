#!/usr/bin/env bash
# Stand-in for the DEVS simulator, a host program that can't be had here. It is not the
# simulator: it connects to DEVS_DD at 127.0.0.1:PORT (default 9000), sends each line of FILE
# with a short pause between lines, then closes the connection.
# Use: stubs/simulator.sh FILE [PORT]
set -e
exec 3<>"/dev/tcp/127.0.0.1/${2:-9000}"
while IFS= read -r message || [ -n "$message" ]; do
    printf '%s\n' "$message" >&3
    sleep 0.3
done < "$1"
exec 3>&-
