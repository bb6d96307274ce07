#!/usr/bin/env bash
# Starts the process controller (063, built into out/bin by `dotnet build Mitanor.slnx`) in the suite's environment:
# the services of the service manager stand-in (stubs/ServiceManager) chosen in out/PaseoParams.xml, and the
# parameter groups of that file. It needs a display: here run it as
# `xvfb-run -a -s "-screen 0 1280x1024x24" bash scripts/process-controller.sh`.
source "$(dirname "${BASH_SOURCE[0]}")/env.sh"
exec mono "$home/bin/ZalreVan.exe" "$@"
