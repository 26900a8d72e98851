#!/usr/bin/env python3
# Stand-in for the maker's update server: an HTTPS server on 127.0.0.1, reached as a proxy's
# CONNECT tunnel, that answers every GET inside it with data.html beside this file sent as
# GB2312; a plain-HTTP GET is refused. Its state is 0, so the program stops itself: this stand-in
# always refuses. At start it makes a self-signed certificate for www.updates.example with openssl
# and puts it in $HOME's Mono trust store, so start the program with the same HOME.
# Usage: update_server.py PORT, then start the program with http_proxy=http://127.0.0.1:PORT
import http.server, os, shutil, ssl, subprocess, sys, tempfile

page = open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.html"), encoding="utf-8").read().encode("gb2312")

folder = tempfile.mkdtemp()
cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "1", "-keyout", key, "-out", cert,
                "-subj", "/CN=www.updates.example", "-addext", "subjectAltName=DNS:www.updates.example"], check=True, capture_output=True)
trust = os.path.join(os.path.expanduser("~"), ".config", ".mono", "new-certs", "Trust")
os.makedirs(trust, exist_ok=True)
name = subprocess.run(["openssl", "x509", "-hash", "-noout", "-in", cert], check=True, capture_output=True, text=True).stdout.strip()
shutil.copy(cert, os.path.join(trust, name + ".0"))
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)


class Handler(http.server.BaseHTTPRequestHandler):
    def do_CONNECT(self):
        self.send_response(200)
        self.end_headers()
        self.connection = context.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb", buffering=0)
        self.close_connection = False

    def do_GET(self):
        if not isinstance(self.connection, ssl.SSLSocket):
            self.send_error(403, "HTTPS only")
            return
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=gb2312")
        self.send_header("Content-Length", str(len(page)))
        self.end_headers()
        self.wfile.write(page)


http.server.HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
