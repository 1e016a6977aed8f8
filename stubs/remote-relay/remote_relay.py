#!/usr/bin/env python3
"""Stand-in for the remote relay of the CHDU viewer (009, connection "Vzdialené"): not the real relay.

The real relay is a server that commands cash registers elsewhere. This plain stand-in answers the
viewer's requests (BrameLinRemoteDriver) on 127.0.0.1 and hands each command to the REST service of one
register (012's BramelinDrvAPI service, e.g. under stubs/aspnet-host), so the viewer reads that
register's CHDU through it:

    POST <url>?action=$is_alive&dkp=<DKP>          -> {"DKP", "IPAddress", "IsAlive", "LastRequestId", "Counter"}
    POST <url>?action=$set&dkp=<DKP>[&wait=true]    body {"Values": {"ACTION", "CONTENT", "PK"}}
         -> the register's REST action ACTION with the body CONTENT (Basic DKP:<dkp>)
         -> {"Query": ACTION, "Values": {"PK", "RESPONSE": <the register's answer>}, "NParams": ""}
    POST <url>?action=$stop&dkp=<DKP>               -> {}

A refusal of the register (a code it does not accept) is answered with the register's HTTP status and
{"Message": <its answer>}, on $is_alive as on $set, as the viewer's driver handles a refusal.

    python3 stubs/remote-relay/remote_relay.py --port 8191 --register http://127.0.0.1:8080/taxisdrv.svc/v1

The viewer reaches it through its appSettings key RemoteUrl (http://127.0.0.1:8191/BramelinDrvBos.ashx).
"""
import argparse
import base64
import datetime
import json
import signal
import sys
import urllib.error
import urllib.parse
import urllib.request
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class RelayHandler(BaseHTTPRequestHandler):
    register = None
    counter = 0

    def log_message(self, fmt, *args):
        sys.stderr.write("relay: " + (fmt % args) + "\n")

    def answer(self, status, obj):
        data = json.dumps(obj).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def forward(self, name, content, dkp):
        """The register's REST action name with the body content (Basic DKP:<dkp>): its answer, or None once a
        refusal (the register's HTTP status) or an unreachable register (502) has been answered."""
        request = urllib.request.Request(self.register.rstrip("/") + "/" + name, data=content, method="POST")
        request.add_header("Content-Type", "application/json; charset=utf-8")
        request.add_header("Authorization", "Basic " + base64.b64encode(("DKP:" + dkp).encode()).decode())
        try:
            with urllib.request.urlopen(request, timeout=60) as reply:
                return reply.read().decode("utf-8")
        except urllib.error.HTTPError as err:
            self.answer(err.code, {"Message": err.read().decode("utf-8", "replace")})
        except (urllib.error.URLError, OSError) as err:
            self.answer(502, {"Message": str(err)})
        return None

    def do_POST(self):
        query = urllib.parse.parse_qs(urllib.parse.urlparse(self.path).query)
        action = query.get("action", [""])[0]
        dkp = query.get("dkp", [""])[0]
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length).decode("utf-8") if length else ""
        RelayHandler.counter += 1
        if action == "$is_alive":
            # a register that refuses the code is not one the relay commands: the refusal is passed on
            if self.forward("bramelin_info", b"{}", dkp) is None:
                return
            self.answer(200, {"DKP": dkp, "IPAddress": urllib.parse.urlparse(self.register).hostname,
                              "IsAlive": datetime.datetime.now().strftime("%Y-%m-%dT%H:%M:%S"),
                              "LastRequestId": str(RelayHandler.counter), "Counter": RelayHandler.counter})
        elif action == "$set":
            try:
                values = json.loads(body or "{}").get("Values") or {}
            except ValueError:
                self.answer(400, {"Message": "bad request"})
                return
            name = values.get("ACTION") or ""
            text = self.forward(name, (values.get("CONTENT") or "{}").encode("utf-8"), dkp)
            if text is None:
                return
            self.answer(200, {"Query": name, "Values": {"PK": values.get("PK") or "", "RESPONSE": text}, "NParams": ""})
        elif action == "$stop":
            self.answer(200, {})
        else:
            self.answer(404, {"Message": "unknown action " + action})


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument("--port", type=int, default=8191)
    parser.add_argument("--register", default="http://127.0.0.1:8080/taxisdrv.svc/v1",
                        help="REST address of the register the commands go to (127.0.0.0/8 only)")
    args = parser.parse_args()
    if not (urllib.parse.urlparse(args.register).hostname or "").startswith("127."):
        sys.exit("the register must be on 127.0.0.0/8")
    RelayHandler.register = args.register
    server = ThreadingHTTPServer(("127.0.0.1", args.port), RelayHandler)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    print("listening 127.0.0.1:%d" % args.port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
