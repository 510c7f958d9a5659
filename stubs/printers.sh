#!/usr/bin/env bash
# Stand-in for the shop's printers: starts CUPS when it is not running and adds a cups-pdf queue
# for every printer that config.xml names (the generic printers and the ticket printer), so each
# print lands as a PDF in $PDF_DIR (default /tmp/PrintManager/PDF), one file a job.
# Usage: [CUPSD_PID_FILE=file] stubs/printers.sh [config.xml]
set -e
config=${1:-$(dirname "$0")/../PrintManager/config.xml}
PDF_DIR=${PDF_DIR:-/tmp/PrintManager/PDF}
mkdir -p "$PDF_DIR" && chmod 1777 "$PDF_DIR"
conf=/etc/cups/cups-pdf.conf
if ! grep -q "^Out $PDF_DIR\$" "$conf"; then
  sed -i '/^Out /d; /^AnonDirName /d; /^Label /d' "$conf"
  printf 'Out %s\nAnonDirName %s\nLabel 1\n' "$PDF_DIR" "$PDF_DIR" >> "$conf"
fi
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  # Started in the foreground and left running; its process id goes to $CUPSD_PID_FILE if set.
  mkdir -p /run/cups && { cupsd -f >/dev/null 2>&1 & echo $! > "${CUPSD_PID_FILE:-/dev/null}"; }
  for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
fi
names=$(python3 - "$config" <<'PY'
import sys, xml.etree.ElementTree as ET
root = ET.parse(sys.argv[1]).getroot()
names = [c.get("devicename") for c in root.find("GenericPrintMode/Printer")] + [root.find("TicketPrinter/Name").get("value")]
print("\n".join(dict.fromkeys(n for n in names if n)))
PY
)
for name in $names; do
  lpstat -p "$name" >/dev/null 2>&1 || lpadmin -p "$name" -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
done
lpstat -p
