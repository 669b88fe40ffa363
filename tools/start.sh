#!/bin/sh
# Starts the supervision tool with what it needs: an X display (Xvfb :5 when DISPLAY is not set),
# the SFTP side (tools/sftp_setup.sh), the terminal stand-in and the SMTP server (127.0.0.1:2525,
# mails saved in /tmp/mail). They are stopped when the program ends. Run as root after the build.
cd "$(dirname "$0")/.."
root=$(pwd)
pids=""
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :5 -screen 0 1280x1024x24 >/dev/null 2>&1 & pids="$pids $!"
    export DISPLAY=:5
fi
sh tools/sftp_setup.sh
# The sample address book's stopped terminal (198.51.100.4, a documentation range) answers neither ping nor TCP
# on a site; a network that answers TCP for any outside address would, so the range gets no route here.
ip route replace unreachable 198.51.100.0/24 2>/dev/null
python3 stubs/terminal/terminal.py stubs/terminal/terminals.json >/tmp/terminal.log 2>&1 & pids="$pids $!"
/usr/bin/python3 tools/smtp_server.py --port 2525 --mode plain --user smtpuser --password smtppass --maildir /tmp/mail >/tmp/smtp.log 2>&1 & pids="$pids $!"
sleep 2
cd 001_SupervisionTool/bin/Debug/net48 && MONO_IOMAP=all mono SupervisionTool.exe
kill $pids 2>/dev/null
