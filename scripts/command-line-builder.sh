#!/usr/bin/env bash
# Starts the command-line builder wizard (008, built into out/bin by `dotnet build Mitanor.slnx`) in the
# suite's environment. It needs a display: here run it as
# `xvfb-run -a -s "-screen 0 1280x1024x24" bash scripts/command-line-builder.sh`.
source "$(dirname "${BASH_SOURCE[0]}")/env.sh"
exec mono "$home/bin/Mitanor.SysarelApps.exe" "$@"
