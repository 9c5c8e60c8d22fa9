#!/usr/bin/env bash
# The one command: builds everything (native stand-ins in stubs/ first), starts the test hosts on
# 127.0.0.1 and runs the tests. Run it as root from anywhere: bash tests/run.sh
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all

make -s -C stubs
dotnet build VGAViewer.sln -nologo -v q

# SSH host for 007: a test user with a password, sshd on 127.0.0.1:22
id vgatest >/dev/null 2>&1 || useradd -m vgatest
echo 'vgatest:vgatest-pw' | chpasswd
if ! (exec 3<>/dev/tcp/127.0.0.1/22) 2>/dev/null; then
  mkdir -p /run/sshd && ssh-keygen -A >/dev/null
  /usr/sbin/sshd -o ListenAddress=127.0.0.1 -o Port=22 -o PasswordAuthentication=yes -o KbdInteractiveAuthentication=yes -o UsePAM=yes
fi

# SNMP agent for 006 (ServerData): Debian snmpd on 127.0.0.1:161 serving stubs/snmpd/snmpd.conf
if ! snmpget -m '' -v2c -c public -t 1 -r 0 127.0.0.1 1.3.6.1.4.1.5353.3.2.2.1.4.0 2>/dev/null | grep -q 'Studio Test Facility'; then
  snmpd -C -c "$PWD/stubs/snmpd/snmpd.conf" -Lf /dev/null -p /tmp/vgatest-snmpd.pid udp:127.0.0.1:161
fi
# (the SNMP trap tests bind UDP 162 themselves and send their traps with snmptrap)

log=$(mktemp)
set +e
dotnet test tests/Tests.csproj --no-build -nologo "$@" | tee "$log"
rc=${PIPESTATUS[0]}
set -e
# the plain closing line: N passed, N failed
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$log" | tail -1
exit "$rc"
