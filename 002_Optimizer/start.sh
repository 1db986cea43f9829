#!/bin/sh
# Starts the quote-service stand-in (stubs/quote_service.py) on 127.0.0.1 and the optimizer, which
# reaches it through http_proxy; the optimizer runs with its own folder as current directory.
cd "$(dirname "$0")"
PORT=${QUOTE_PORT:-8642}
python3 ../stubs/quote_service.py "$PORT" &
STUB=$!
trap 'kill $STUB' EXIT
export http_proxy="http://127.0.0.1:$PORT"
cd bin/Debug/net48
if [ -n "$DISPLAY" ]; then mono Optimizer.exe; else xvfb-run -a mono Optimizer.exe; fi
