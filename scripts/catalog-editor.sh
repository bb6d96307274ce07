#!/usr/bin/env bash
# Starts the catalog editor (007, built into out/bin by `dotnet build Mitanor.slnx`) in the suite's environment;
# a catalog file given as argument is opened. It needs a display: here run it as
# `xvfb-run -a -s "-screen 0 1280x1024x24" bash scripts/catalog-editor.sh [out/catalogs/<entry>.pcc]`.
source "$(dirname "${BASH_SOURCE[0]}")/env.sh"
exec mono "$home/bin/NormeTix.exe" "$@"
