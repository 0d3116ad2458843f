#!/usr/bin/env python3
"""Stands in for the vendor's web server on 127.0.0.1: the licence answer always refuses (403),
/version answers the contents of a version file (stubs/version.txt unless --version-file)."""
import argparse
import http.server
import os
import sys

parser = argparse.ArgumentParser()
parser.add_argument("port", nargs="?", type=int, default=8765)
parser.add_argument("--version-file", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "version.txt"))
args = parser.parse_args()


class Handler(http.server.BaseHTTPRequestHandler):
    # Each request is logged to stderr by BaseHTTPRequestHandler.log_message
    def do_GET(self):
        if self.path.startswith("/license"):
            self.answer(403, b"serial code refused\n")
        elif self.path == "/version":
            with open(args.version_file, "rb") as f:
                self.answer(200, f.read())
        else:
            self.answer(404, b"not found\n")

    def answer(self, code, body):
        self.send_response(code)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = http.server.HTTPServer(("127.0.0.1", args.port), Handler)
print("serving on 127.0.0.1:%d" % args.port, file=sys.stderr, flush=True)
server.serve_forever()
