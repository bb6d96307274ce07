# The environment every program of the suite runs in here: Mono's registry and event log kept under the
# product home (out/), backslash paths mapped.
home="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)/out"
export MONO_REGISTRY_PATH="$home/registry"
export MONO_EVENTLOG_TYPE="local:$home/eventlog"
export MONO_IOMAP=all
