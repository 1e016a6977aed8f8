#!/usr/bin/env python3
"""Stand-in for the admin sign-in service of the CHDU viewer (009, AdminConnection via Dradeno/DradenoInterface):
not the real service.

It answers the viewer's sign-in request (POST with headers Auth-Method: B, Authorization: Basic <name:password>,
BID, Action: POS-162) on 127.0.0.1 with a LoginResponse: State 0 and the one partner record for the name and
password it was started with; any other name or password gets State 1 and StateCode -401. The viewer's gate
(AdminConnection.Connect) decides from that answer, as with the real service.

    python3 stubs/signin/signin.py --port 8192 --user admin --password heslo --partner "Servis s.r.o." --id 101

The viewer reaches it through its appSettings key DradenoUrl (http://127.0.0.1:8192/bos.ashx).
"""
import argparse
import base64
import json
import signal
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class SignInHandler(BaseHTTPRequestHandler):
    user = password = partner = partner_id = None

    def log_message(self, fmt, *args):
        sys.stderr.write("signin: " + (fmt % args) + "\n")

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        if length:
            self.rfile.read(length)
        auth = self.headers.get("Authorization") or ""
        name = secret = None
        if auth.startswith("Basic "):
            try:
                name, _, secret = base64.b64decode(auth[6:]).decode("utf-8").partition(":")
            except ValueError:
                name = None
        if self.headers.get("Action") == "POS-162" and name == self.user and secret == self.password:
            reply = {"State": 0, "StateCode": 0, "Message": "", "QID": "", "Rows": "1",
                     "Data": [{"PARTNER_NAZOV": self.partner, "PARTNER_ID": self.partner_id, "MENO": name}]}
        else:
            reply = {"State": 1, "StateCode": -401, "Message": "Nesprávne meno alebo heslo", "QID": "", "Rows": "0",
                     "Data": []}
        data = json.dumps(reply).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument("--port", type=int, default=8192)
    parser.add_argument("--user", required=True)
    parser.add_argument("--password", required=True)
    parser.add_argument("--partner", default="Servis")
    parser.add_argument("--id", default="1")
    args = parser.parse_args()
    SignInHandler.user, SignInHandler.password = args.user, args.password
    SignInHandler.partner, SignInHandler.partner_id = args.partner, args.id
    server = ThreadingHTTPServer(("127.0.0.1", args.port), SignInHandler)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    print("listening 127.0.0.1:%d" % args.port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
