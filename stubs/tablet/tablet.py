"""Stand-in for a clock-in tablet: it serves the tablet's rows over HTTP on this machine.

GET answers with the data file as it is; DELETE empties the file (an empty root element).
Usage: python3 tablet.py PORT FILE   (the seed's settings use 8081 for tablet 1, 8082 for tablet 2)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

port, data = int(sys.argv[1]), sys.argv[2]


class Tablet(BaseHTTPRequestHandler):
    def answer(self, body):
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        with open(data, "rb") as f:
            self.answer(f.read())

    def do_DELETE(self):
        with open(data, "w", encoding="utf-8") as f:
            f.write("<ArrayOfXroFlModel />\n")
        self.answer(b"")


HTTPServer(("localhost", port), Tablet).serve_forever()
