#!/bin/bash
# Starts one program of the suite from out/ under Mono:  ./run.sh SerialPort
# The device stand-ins read and write the tester's folder $DEVICE_DIR (default out/device);
# the device's registry is $MONO_REGISTRY_PATH (default out/registry, seeded from stubs/registry).
# Xvfb is started as the display when none is set.
cd "$(dirname "$0")/out" || exit 1
export MONO_IOMAP=all DEVICE_DIR="${DEVICE_DIR:-$PWD/device}"
# the device's registry (HKLM), seeded from stubs/registry on the first start
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$PWD/registry}"
[ -d "$MONO_REGISTRY_PATH" ] || cp -r ../stubs/registry "$MONO_REGISTRY_PATH"
# the device's flash disk (CE "\Flash Disk\" is "/Flash Disk/" with MONO_IOMAP) and its \Windows,
# which the code spells \windows and \Windows (Mono's paths are case-sensitive): one folder, two names
mkdir -p "/Flash Disk" /windows 2>/dev/null
[ -e /Windows ] || ln -s windows /Windows 2>/dev/null
cp -n Barcodebeep.wav Shutter.wav /windows/ 2>/dev/null   # the system sounds that \windows holds
# the device's HKCU (Mono keeps it under $HOME/.mono/registry): the keys of stubs/registry/CurrentUser it lacks
mkdir -p "$HOME/.mono/registry" && cp -rn ../stubs/registry/CurrentUser "$HOME/.mono/registry/"
if [ -z "$DISPLAY" ]; then
    Xvfb :97 -screen 0 1024x768x24 >/dev/null 2>&1 &
    export DISPLAY=:97
    sleep 1
fi
exec mono "$1.exe" "${@:2}"
