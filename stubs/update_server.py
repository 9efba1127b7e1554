#!/usr/bin/env python3
"""Plain stand-in for the tool's update server, which cannot be had here.

python3 stubs/update_server.py PORT FOLDER listens on 127.0.0.1:PORT and answers each form-encoded POST
with the header bytes S, N, \\0 and then the bytes of the file in FOLDER named by the form field `file`
(HTTP 404 when there is no such file). The tool reaches it through http_proxy, so the request line
carries the absolute URI of the fixed update URL; only the form is read.
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        form = parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("ascii"))
        path = os.path.join(sys.argv[2], os.path.basename(form.get("file", [""])[0]))
        if not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            body = b"SN\0" + f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
