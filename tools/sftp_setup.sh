#!/bin/sh
# Makes this machine the terminals' SFTP side for the log download (run as root): the account the
# terminal stand-in names (stubs/terminal/terminals.json), the gzip log files at the paths FTPCommon
# reads, and Debian's OpenSSH server on port 22.
id termlog >/dev/null 2>&1 || useradd -m -s /bin/sh termlog
echo 'termlog:termlogpass' | chpasswd
mkdir -p /home/root/valbeto /var/log/device_check
printf 'device check log of the terminal stand-in\n' | gzip > /home/root/valbeto/device_check_20261201.log.gz
cp /home/root/valbeto/device_check_20261201.log.gz /var/log/device_check/
chmod 755 /home/root /home/root/valbeto /var/log/device_check
chmod 644 /home/root/valbeto/*.gz /var/log/device_check/*.gz
mkdir -p /run/sshd
{ [ -f /run/sshd.pid ] && kill -0 "$(cat /run/sshd.pid)" 2>/dev/null; } || /usr/sbin/sshd
