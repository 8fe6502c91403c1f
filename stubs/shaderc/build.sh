#!/usr/bin/env bash
# Builds libshaderc_shared.so: the shaderc C API as one shared library, linked from Debian's
# static archives (libshaderc-dev, glslang-dev, spirv-tools). Debian's own libshaderc.so.1 leaves
# the glslang and SPIRV-Tools symbols undefined, so it cannot be loaded on its own.
set -euo pipefail
cd "$(dirname "$0")"
L=/usr/lib/$(gcc -dumpmachine)
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
# The C API object comes out of the archive with hidden symbols; make them visible.
(cd "$work" && ar x "$L/libshaderc_combined.a" shaderc.cc.o)
python3 export_symbols.py "$work/shaderc.cc.o"
g++ -O2 -fPIC -c glslang_init.cpp -o "$work/glslang_init.o"
g++ -shared -o libshaderc_shared.so \
  "$work/shaderc.cc.o" "$work/glslang_init.o" \
  -Wl,--start-group "$L/libshaderc_combined.a" "$L/libglslang.a" "$L/libMachineIndependent.a" \
  "$L/libGenericCodeGen.a" "$L/libOSDependent.a" "$L/libSPIRV.a" \
  "$L/libglslang-default-resource-limits.a" "$L/libSPIRV-Tools-opt.a" "$L/libSPIRV-Tools.a" \
  -Wl,--end-group -lpthread -Wl,--no-undefined
