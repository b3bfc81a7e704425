#!/bin/bash
# Starts the TCP echo peer stand-in (out/EchoPeer.exe, built with socket_client) on 127.0.0.1 at
# port ${1:-834}, the port socket_client names (out/servers.ini points its server address
# 203.0.113.10 at 127.0.0.1). Port 834 needs root; any other port can be typed into the Port box.
cd "$(dirname "$0")/../../../out" || exit 1
exec mono EchoPeer.exe "${1:-834}"
