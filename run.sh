#!/bin/bash
# Starts one program of the suite from out/ under Mono:  ./run.sh SerialPort
# The device stand-ins read and write the tester's folder $DEVICE_DIR (default out/device).
# Xvfb is started as the display when none is set.
cd "$(dirname "$0")/out" || exit 1
export MONO_IOMAP=all DEVICE_DIR="${DEVICE_DIR:-$PWD/device}"
if [ -z "$DISPLAY" ]; then
    Xvfb :97 -screen 0 1024x768x24 >/dev/null 2>&1 &
    export DISPLAY=:97
    sleep 1
fi
exec mono "$1.exe" "${@:2}"
