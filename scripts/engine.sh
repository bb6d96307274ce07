#!/usr/bin/env bash
# Starts the execution engine (built into out/bin by `dotnet build Mitanor.slnx`) in the suite's environment.
source "$(dirname "${BASH_SOURCE[0]}")/env.sh"
exec mono "$home/bin/Mitanor.ExecutionEngine.exe" "$@"
