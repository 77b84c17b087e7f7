#!/usr/bin/env bash
# Builds every part and its stand-ins, then runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
gcc -shared -fPIC -O2 -o stubs/modemlines/libmodemlines.so stubs/modemlines/modemlines.c -ldl
dotnet build Enterprise.slnx
LD_PRELOAD="$PWD/stubs/modemlines/libmodemlines.so" xvfb-run -a dotnet test Enterprise.slnx --no-build
