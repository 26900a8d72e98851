#!/usr/bin/env python3
# Stand-in for the maker's update server: an HTTP server on 127.0.0.1 that answers every GET,
# a proxy's request for a full URL included, with data.html beside this file sent as GB2312.
# Its state is 0, so the program stops itself: this stand-in always refuses.
# Usage: update_server.py PORT, then start the program with http_proxy=http://127.0.0.1:PORT
import http.server, os, sys

page = open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.html"), encoding="utf-8").read().encode("gb2312")


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=gb2312")
        self.send_header("Content-Length", str(len(page)))
        self.end_headers()
        self.wfile.write(page)


http.server.HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
