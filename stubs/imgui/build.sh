#!/bin/bash
# Builds stubs/imgui/libimgui.so: our extern "C" shim (imgui_shim.cpp) over Debian's Dear ImGui 1.86
# (libimgui-dev, static libimgui.a + libstb). Run from the repository root.
set -e
cd "$(dirname "$0")"
CFLAGS=$(pkg-config --cflags imgui 2>/dev/null || echo "-I/usr/include/imgui -I/usr/include/stb")
g++ -O1 -fPIC -shared -std=c++17 -fvisibility=hidden $CFLAGS imgui_shim.cpp \
    -Wl,--exclude-libs,ALL -Wl,--version-script=exports.map -l:libimgui.a -lstb -lm -o libimgui.so
