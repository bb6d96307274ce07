#!/usr/bin/env bash
# Hosts of the workstation wrappers (environment, event log, INI file, registry, XPath, ping).
# Only the ping wrapper needs one: Mono's Ping sends ICMP itself when run as root, and otherwise runs
# the `ping` program (Debian package iputils-ping). The event log and the registry are Mono's own
# stores, placed by scripts/env.sh (MONO_EVENTLOG_TYPE, MONO_REGISTRY_PATH). Idempotent.
set -euo pipefail
if ! command -v ping >/dev/null 2>&1; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get install -y -q iputils-ping >/dev/null || { apt-get update -q >/dev/null && apt-get install -y -q iputils-ping >/dev/null; }
fi
