#!/bin/sh
# Starts the launcher FenveDor.exe from bin/. An installer writes the machine-wide registry value
# Software\SoldaRa "Version" that the licence code requires; Mono keeps that registry under
# /etc/mono/registry, so it is written there first if it is missing (needs root, as an installer).
cd "$(dirname "$0")/bin"
reg=/etc/mono/registry/LocalMachine/software/soldara
if [ ! -f "$reg/values.xml" ]; then
  mkdir -p "$reg" && printf '<values>\n<value name="Version"\ntype="string">1.0.0</value>\n</values>\n' > "$reg/values.xml"
fi
MONO_IOMAP=all exec mono FenveDor.exe "$@"
