#!/usr/bin/env python3
"""Stand-in for the two web services the program calls, on 127.0.0.1.

- The version check (any path not under LTOAlarmSynchronizer): isNewVersionAvailable decrypts the
  version it is sent and answers true, the newest version, its link and notes when --latest is
  newer, else false.
- The tracking sync (…/LTOAlarmSynchronizer/Service.asmx): syncPotsDOCKDevice decrypts what it is
  sent, checks the account it was started with and answers one row per alarm number sent (number,
  name, action), or Error::code::message::link text::link for a bad account.
Values arrive encrypted as the program's AES class encrypts them (AES-256-CBC, shared key and IV);
the openssl command decrypts them.

  python3 stubs/services.py [--port 8765] [--latest 1.2.0.0] [--user demo] [--password demo]
"""
import argparse, re, subprocess
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

KEY = b"F4lc0n-Pr0f1l3r-S3rv1c3-K3y-2011"
IV = b"F4lc0n-IV-2011-X"
ALARMS = {"1": "Accessories Turned ON Message", "2": "Accessories Turned OFF Message",
          "3": "Periodic Position Message", "5": "Remote Polling Message",
          "18": "Instant/Alert Message", "19": "Instant/Alert Mode Turn Off Acknowledgement",
          "23": "Button Press Message"}


def decrypt(text):
    result = subprocess.run(["openssl", "enc", "-d", "-aes-256-cbc", "-base64", "-A",
                             "-K", KEY.hex(), "-iv", IV.hex()],
                            input=text.encode(), capture_output=True, check=True)
    return result.stdout.decode("utf-8")


def version(text):
    return tuple(int(n) for n in re.findall(r"\d+", text))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers["Content-Length"]))
        call = ET.fromstring(body).find("{http://schemas.xmlsoap.org/soap/envelope/}Body")[0]
        method = call.tag.split("}")[1]
        args = {child.tag.split("}")[1]: decrypt(child.text or "") for child in call}
        if method == "isNewVersionAvailable":
            if version(args["version"]) < version(self.server.options.latest):
                rows = ["true", self.server.options.latest, self.server.options.link,
                        self.server.options.notes]
            else:
                rows = ["false"]
        else:
            rows = self.sync(args)
        items = "".join("<string>%s</string>" % escape(r) for r in rows)
        answer = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap='
                  '"http://schemas.xmlsoap.org/soap/envelope/"><soap:Body><%sResponse xmlns='
                  '"http://tempuri.org/"><%sResult>%s</%sResult></%sResponse></soap:Body>'
                  '</soap:Envelope>' % (method, method, items, method, method)).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)

    def sync(self, args):
        options = self.server.options
        if (args["username"], args["password"]) != (options.user, options.password):
            return ["Error::401::Invalid username or password::Create an account::"
                    "http://127.0.0.1:%d/signup" % options.port]
        if not args["imei"].isdigit():
            return ["Error::400::Invalid IMEI"]
        numbers = [n for n in args["alarmNumbers"].split(",") if n]
        if not numbers:
            return ["Error::204::No alarms were sent"]
        return ["%s::%s::Added" % (n, ALARMS.get(n, "Alarm " + n)) for n in numbers]

    def log_message(self, *args):
        pass


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--latest", default="1.2.0.0")
    parser.add_argument("--link", default="http://127.0.0.1:8765/download")
    parser.add_argument("--notes", default="Version 1.2: faster SMS listing.")
    parser.add_argument("--user", default="demo")
    parser.add_argument("--password", default="demo")
    options = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", options.port), Handler)
    server.options = options
    print("ready %d" % options.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
