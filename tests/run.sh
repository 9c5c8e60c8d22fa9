#!/usr/bin/env bash
# The one command: builds everything (native stand-ins in stubs/ first), starts the test hosts on
# 127.0.0.1 and runs the tests. Run it as root from anywhere: bash tests/run.sh
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all

make -s -C stubs
dotnet build VGAViewer.sln -nologo -v q

# SSH host for TalraVio.Tools.Tool: a test user with a password, sshd on 127.0.0.1:22
id vgatest >/dev/null 2>&1 || useradd -m vgatest
echo 'vgatest:vgatest-pw' | chpasswd
if ! (exec 3<>/dev/tcp/127.0.0.1/22) 2>/dev/null; then
  mkdir -p /run/sshd && ssh-keygen -A >/dev/null
  /usr/sbin/sshd -o ListenAddress=127.0.0.1 -o Port=22 -o PasswordAuthentication=yes -o KbdInteractiveAuthentication=yes -o UsePAM=yes
fi

# SNMP agent for torbetor (ServerData): Debian snmpd on 127.0.0.1:161 serving stubs/snmpd/snmpd.conf
if ! snmpget -m '' -v2c -c public -t 1 -r 0 127.0.0.1 1.3.6.1.4.1.5353.3.2.2.1.4.0 2>/dev/null | grep -q 'Studio Test Facility'; then
  snmpd -C -c "$PWD/stubs/snmpd/snmpd.conf" -Lf /dev/null -p /tmp/vgatest-snmpd.pid udp:127.0.0.1:161
fi
# (the SNMP trap tests bind UDP 162 themselves and send their traps with snmptrap)

# FTP host for torbetor (CFTP): Debian vsftpd on 127.0.0.1, a free port given to the tests in
# VGATEST_FTP_PORT, the user vgaftp logging in to its home folder; stopped when this script ends
id vgaftp >/dev/null 2>&1 || useradd -m vgaftp
echo 'vgaftp:vgaftp-pw' | chpasswd
mkdir -p /var/run/vsftpd/empty
VGATEST_FTP_PORT=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
export VGATEST_FTP_PORT
vsftpd -olisten_port="$VGATEST_FTP_PORT" "$PWD/stubs/vsftpd/vsftpd.conf" &
ftp_pid=$!
trap 'kill $ftp_pid 2>/dev/null' EXIT
for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/"$VGATEST_FTP_PORT") 2>/dev/null && break; sleep 0.2; done

log=$(mktemp)
set +e
# under Xvfb: the WinForms consoles (TalraVio) need an X display
xvfb-run -a dotnet test tests/Tests.csproj --no-build -nologo "$@" | tee "$log"
rc=${PIPESTATUS[0]}
set -e
# the plain closing line: N passed, N failed
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$log" | tail -1
exit "$rc"
