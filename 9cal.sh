#!/bin/bash
# 9Cal under Mono: `bash 9cal.sh test` installs what is missing, builds and runs the tests;
# `bash 9cal.sh start` builds and starts 9Cal from its output folder. Run as root (apt-get, cupsd).
set -e
cd "$(dirname "$0")"
missing=$(for p in mono-complete xvfb xauth gcc cups printer-driver-cups-pdf; do dpkg -s $p >/dev/null 2>&1 || echo $p; done)
if [ -n "$missing" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
# The printer stand-in: cupsd with a cups-pdf queue as the default printer; prints land in ~/PDF.
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -v PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
# Mono would scale the windows to its own default font, moving the keys' hot areas off the skin picture.
export MONO_MWF_SCALING=disable
on_display() {
    if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a -s "-screen 0 1024x768x24" "$@"; fi
}
case "$1" in
    test) on_display timeout 1200 dotnet test tests/9Cal.Tests.csproj ;;
    start) dotnet build src/9Cal.csproj && cd src/bin/Debug/net48 && on_display mono 9Cal.exe ;;
    *) echo "usage: bash 9cal.sh test|start" >&2; exit 2 ;;
esac
