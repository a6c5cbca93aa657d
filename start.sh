#!/usr/bin/env bash
# Builds onepay, starts the stand-in payment service (stubs/PayServer) and the program under Mono,
# from its output folder so that config.xml and music land beside onepay.exe. Needs a display:
# on a machine without one, run it as `xvfb-run -a bash start.sh`.
set -eu
cd "$(dirname "$0")"
need=""
for package in mono-complete xvfb xauth cups printer-driver-cups-pdf xdg-utils; do
  dpkg -s "$package" >/dev/null 2>&1 || need="$need $package"
done
if [ -n "$need" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
# The receipt printer: a CUPS PDF queue named GP-58, the default printer (PDFs land in ~/PDF).
pgrep -x cupsd >/dev/null || cupsd
for try in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p GP-58 >/dev/null 2>&1 || lpadmin -p GP-58 -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd
lpadmin -d GP-58
dotnet build stubs/PayServer
dotnet build src/onepay
(cd stubs/PayServer/bin/Debug/net48 && exec mono PayServer.exe) &
server=$!
trap 'kill $server' EXIT
sleep 1
cd src/onepay/bin/Debug/net48
MONO_IOMAP=all mono onepay.exe
