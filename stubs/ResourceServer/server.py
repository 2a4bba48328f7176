#!/usr/bin/env python3
"""Stand-in for the game's resource mirrors: an HTTP proxy on 127.0.0.1 that answers a request for
http://HOST/PATH with the file HOST/PATH under a folder, or 404. Given a certificate and its key, it
also takes CONNECT HOST:443 itself and serves https://HOST/PATH the same way.

Usage: server.py FOLDER PORT [CERT KEY]
"""
import http.server
import os
import ssl
import sys
import urllib.parse

folder, port = sys.argv[1], int(sys.argv[2])
context = None
if len(sys.argv) > 4:
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(sys.argv[3], sys.argv[4])


class Mirror(http.server.BaseHTTPRequestHandler):
    # The host of the tunnel, for the requests inside it, which name only the path.
    host = ""

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        try:
            with open(os.path.join(folder, url.hostname or self.host, url.path.lstrip("/")), "rb") as f:
                body = f.read()
        except OSError:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_CONNECT(self):
        if context is None:
            self.send_error(501)
            return
        self.send_response(200)
        self.end_headers()
        self.host = self.path.rsplit(":", 1)[0]
        self.request = context.wrap_socket(self.request, server_side=True)
        self.setup()
        self.close_connection = False

    def finish(self):
        super().finish()
        self.request.close()


http.server.ThreadingHTTPServer(("127.0.0.1", port), Mirror).serve_forever()
