#!/usr/bin/env bash
# Starts the stand-ins with the example's rows, runs the StockCount example as handheld STOCK-EX1,
# then shows the label the printer stand-in received.
set -euo pipefail
cd "$(dirname "$0")/../.."
. stubs/services.sh
services_start examples/StockCount/data.sql
trap services_stop EXIT
export ANDROID_SERIAL=STOCK-EX1
dotnet run --project examples/StockCount
echo "Label held by the printer stand-in ($PRINTER_LOG):"
cat "$PRINTER_LOG"
