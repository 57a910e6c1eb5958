#!/usr/bin/env bash
# Installs what is missing, builds every part into bin/ and runs all tests under Mono and Xvfb.
set -eu
cd "$(dirname "$0")"
missing=""
for p in mono-devel libgdiplus xvfb xauth sqlite3 libmono-sqlite4.0-cil gcc; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
dotnet build Parts.slnx -nologo -v:q
export MONO_IOMAP=all
# The tests run in a temporary home; Mono keeps their registry in ~/.mono/registry.
export HOME=$(mktemp -d)
# From the programs' folder, as the programs start: the server opens folders with explorer.exe there.
cd bin
xvfb-run -a mono nunit3-console.exe Tests.dll --inprocess
