#!/usr/bin/env bash
# Host of the 7-Zip wrappers (050 base, 051 delete): the 7-Zip program `7z` from Debian's p7zip-full. There is
# no server to start. Idempotent.
set -euo pipefail
if ! command -v 7z >/dev/null 2>&1; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get install -y -q p7zip-full >/dev/null || { apt-get update -q >/dev/null && apt-get install -y -q p7zip-full >/dev/null; }
fi
