#!/usr/bin/env bash
# Builds every part and its stand-ins, then runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Enterprise.slnx
dotnet test Enterprise.slnx --no-build
