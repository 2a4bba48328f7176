#!/usr/bin/env python3
"""Stand-in for the game's resource mirrors: an HTTP proxy on 127.0.0.1 that answers a request for
http://HOST/PATH with the file HOST/PATH under a folder, or 404.

Usage: server.py FOLDER PORT
"""
import http.server
import os
import sys
import urllib.parse

folder, port = sys.argv[1], int(sys.argv[2])


class Mirror(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        try:
            with open(os.path.join(folder, url.hostname or "", url.path.lstrip("/")), "rb") as f:
                body = f.read()
        except OSError:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.ThreadingHTTPServer(("127.0.0.1", port), Mirror).serve_forever()
