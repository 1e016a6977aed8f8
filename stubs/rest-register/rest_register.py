#!/usr/bin/env python3
"""Stand-in for an eKasa cash register's info end point (for 006_FindRest).

It answers the finder's request GET https://<ip>:81/get_info with the register's identity as
JSON {"DKP": ..., "NazovEKasy": ..., "API": ...}, over TLS with a self-signed certificate made at
start (the finder accepts any certificate). It listens on a 127.0.0.x address only.

    python3 stubs/rest-register/rest_register.py --ip 127.0.0.81 --dkp 88812345678900001 \
        --name "Pokladna 1" --api 1.0.3

Prints "listening <ip>:<port>" when ready; stops on Ctrl+C / SIGTERM.
"""
import argparse
import ipaddress
import json
import os
import signal
import ssl
import subprocess
import sys
import tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


def make_certificate(folder):
    """Creates a self-signed certificate and key (PEM) in folder and returns their paths."""
    cert = os.path.join(folder, "register.crt")
    key = os.path.join(folder, "register.key")
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2",
                    "-subj", "/CN=rest-register", "-keyout", key, "-out", cert],
                   check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    return cert, key


class RegisterHandler(BaseHTTPRequestHandler):
    identity = {}

    def do_GET(self):
        if self.path.split("?")[0] != "/get_info":
            self.send_error(404)
            return
        body = json.dumps(self.identity).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (self.client_address[0], fmt % args))


def stop(signum, frame):
    raise KeyboardInterrupt


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--ip", default="127.0.0.81")
    parser.add_argument("--port", type=int, default=81)
    parser.add_argument("--dkp", required=True)
    parser.add_argument("--name", default="")
    parser.add_argument("--api", default="")
    args = parser.parse_args()
    if not ipaddress.ip_address(args.ip) in ipaddress.ip_network("127.0.0.0/8"):
        parser.error("the stand-in listens on 127.0.0.0/8 only")

    signal.signal(signal.SIGTERM, stop)
    RegisterHandler.identity = {"DKP": args.dkp, "NazovEKasy": args.name, "API": args.api}
    with tempfile.TemporaryDirectory() as folder:
        cert, key = make_certificate(folder)
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(cert, key)
        server = ThreadingHTTPServer((args.ip, args.port), RegisterHandler)
        server.socket = context.wrap_socket(server.socket, server_side=True)
        print("listening %s:%d" % (args.ip, args.port), flush=True)
        try:
            server.serve_forever()
        except KeyboardInterrupt:
            pass
        finally:
            server.server_close()


if __name__ == "__main__":
    main()
