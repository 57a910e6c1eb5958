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
# The tests run in a temporary home. Its registry (Mono keeps it in ~/.mono/registry) holds the installer's
# Software\SoldaRa Version and a user who agreed to the licence before and has no key (the code's zero placeholder).
export HOME=$(mktemp -d)
mkdir -p "$HOME/.mono/registry/CurrentUser/software/soldara"
cat > "$HOME/.mono/registry/CurrentUser/software/soldara/values.xml" <<EOF
<values>
<value name="Version" type="string">1.0.0</value>
<value name="License Key" type="string">000000000000000000000000</value>
<value name="Date" type="string">$(( ($(date +%s) + 62135596800) * 10000000 ))</value>
<value name="Exp" type="string">FALSE</value>
<value name="Agreed" type="string">TRUE</value>
<value name="ShowReleaseNotes" type="string">FALSE</value>
</values>
EOF
# From the programs' folder, as the programs start: the server opens folders with explorer.exe there.
cd bin
xvfb-run -a mono nunit3-console.exe Tests.dll --inprocess
