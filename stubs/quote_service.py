#!/usr/bin/env python3
"""Stand-in for the optimizer's quote service and licence server (not the real service).

Serves HTTP on 127.0.0.1 at the port given on the command line. The optimizer reaches it through
http_proxy, so request paths may be absolute URLs; only their ending counts:
  .../Yahoo.asmx/get_kurs          prices of quotes/<TICKER>.txt from the requested date on
  .../Yahoo.asmx/get_name_country  long name and country from quotes/names.txt
  .../Yahoo.asmx/cup               licence check: always refuses
Bodies are form fields, name=value joined by '&', not URL-encoded, in Windows-1252.
Unknown tickers answer 404. As licence server it refuses every key: cup is false, ver is 'u'.
"""
import datetime
import http.server
import os
import sys

QUOTES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "quotes")


def fields(body):
    return dict(part.split("=", 1) for part in body.decode("cp1252").split("&") if "=" in part)


def prices(ticker, start):
    path = os.path.join(QUOTES, os.path.basename(ticker) + ".txt")
    if not ticker or not os.path.isfile(path):
        return None
    days = [line.split("\t") for line in open(path, encoding="utf-8").read().split("\n") if line]
    return [(d, p) for d, p in days if d >= start]


def name_country(ticker):
    for line in open(os.path.join(QUOTES, "names.txt"), encoding="utf-8"):
        parts = line.rstrip("\n").split("\t")
        if len(parts) == 3 and parts[0] == ticker:
            return parts[1], parts[2]
    return None


class Handler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        form = fields(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        path = self.path.split("?")[0]
        if path.endswith("/cup"):
            return self.reply("<boolean>false</boolean>")
        if path.endswith("/get_kurs"):
            try:
                start = datetime.date(int(form["from_year"]), int(form["from_month"]), int(form["from_day"]))
            except (KeyError, ValueError):
                return self.send_error(400)
            days = prices(form.get("item_name_short", ""), start.isoformat())
            if days is None:
                return self.send_error(404)
            return self.reply("<r><kurs_str>%s</kurs_str><date_str>%s</date_str><ver>u</ver></r>"
                              % (" ".join(p for _, p in days), " ".join(d for d, _ in days)))
        if path.endswith("/get_name_country"):
            found = name_country(form.get("name_short", ""))
            if found is None:
                return self.send_error(404)
            return self.reply("<r><items_str>%s--XX--%s</items_str></r>" % found)
        self.send_error(404)

    def reply(self, text):
        data = ('<?xml version="1.0" encoding="utf-8"?>\n' + text).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
