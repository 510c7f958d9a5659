#!/usr/bin/env bash
# Starts Print Manager as the shop runs it here: the printers (CUPS queues with cups-pdf), the
# print-system service's stand-in on port 8765 and the program itself, under Mono on $DISPLAY.
# Build first: dotnet build PrintManager.sln -c Release
set -e
top=$(cd "$(dirname "$0")" && pwd)
app=$top/PrintManager/bin/Release/net48
"$top/stubs/printers.sh" "$app/config.xml" >/dev/null
if ! curl -s -o /dev/null -X POST -d '{}' http://127.0.0.1:8765/api/printerSystem/queryProducts; then
  (cd "$top/stubs/PrintSystemApi/bin/Release/net48" && exec mono PrintSystemApi.exe 8765 >/tmp/PrintManager/PrintSystemApi.log 2>&1 &)
  for i in $(seq 50); do curl -s -o /dev/null -X POST -d '{}' http://127.0.0.1:8765/api/printerSystem/queryProducts && break; sleep 0.2; done
fi
# The share folder (FromShareFilePath) is the stand-in service's photos folder.
mkdir -p /tmp/PrintManager && ln -sfn "$top/stubs/PrintSystemApi/photos" /tmp/PrintManager/share
# The ticket's barcode font can't be had: a Debian TrueType font stands in under its name.
cp -n /usr/share/fonts/truetype/dejavu/DejaVuSans.ttf "$app/IDAutomationHC39M.ttf"
cd "$app"
PATH=$top/stubs:$PATH MONO_IOMAP=all exec mono PrintManager.exe
