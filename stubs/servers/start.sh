#!/bin/bash
# Starts the server stand-ins (stubs/servers/Servers, built into out/Servers.exe by the build) on
# 127.0.0.1: the SOAP services and HTTP handlers on port 9099, the A-GPS server on 46434, the ports
# that the code uses (out/servers.ini points the code's server addresses at 127.0.0.1).
# What they are sent and answer from is kept in $SERVERS_DATA (default out/servers-data):
# store.xml (what was sent), peizhi.txt and tasks.txt (lines "mac=text"), Down/ (downloads),
# agps.ubx (optional aiding data). Runs in the foreground; stop it with Ctrl+C.
cd "$(dirname "$0")/../../out" || exit 1
exec mono Servers.exe --port 9099 --agps-port 46434 --data "${SERVERS_DATA:-servers-data}"
