#!/usr/bin/env python3
"""Stand-in for the outside gateways the back end calls (they cannot be had here): the push service, the SMS
gateways and the Telr payment gateway. Not the real services: one small HTTP listener on 127.0.0.1.

Every request a gateway receives is recorded as one JSON line in <dir>/<gateway>.jsonl ({"path", "query", "body",
"time"}); GET /records/<gateway> answers those records as a JSON array, so a user or a test can read back what was sent.

Usage: /usr/bin/python3 stubs/Gateways/server.py --port 8090 --dir .run/gateways
"""
import argparse, json, os, threading, time, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

LOCK = threading.Lock()
DIR = "."


def record(gateway, entry):
    with LOCK:
        with open(os.path.join(DIR, gateway + ".jsonl"), "a", encoding="utf-8") as f:
            f.write(json.dumps(entry, ensure_ascii=False) + "\n")


def records(gateway):
    path = os.path.join(DIR, gateway + ".jsonl")
    if not os.path.exists(path):
        return []
    with open(path, encoding="utf-8") as f:
        return [json.loads(line) for line in f if line.strip()]


def push(req):
    """Push service (FCM style): {"to", "notification": {"title", "body"}, "data"}."""
    body = req["body"] if isinstance(req["body"], dict) else {}
    record("push", req)
    ok = bool(body.get("to"))
    return 200, {"multicast_id": int(time.time() * 1000), "success": 1 if ok else 0, "failure": 0 if ok else 1,
                 "results": [{"message_id": str(uuid.uuid4())} if ok else {"error": "MissingRegistration"}]}


# --- SMS gateways (AccountController through Infrastructure.SMSManagement and Taqnyat's REST call) ---------------
# Each accepts a message as its client sends it, records it with "number" and "text" in <gateway>.jsonl when every
# number is valid (digits, optional leading +, 8 to 15 long) and answers as its client reads it: 100 = sent,
# 101 = number or text missing, 102 = a number not valid.
def sms_status(numbers, text):
    nums = [n.strip() for n in (numbers or "").split(",") if n.strip()]
    if not nums or not text:
        return 101, nums
    if not all(n.lstrip("+").isdigit() and 8 <= len(n.lstrip("+")) <= 15 for n in nums):
        return 102, nums
    return 100, nums


def sms_send(gateway, req, numbers, text):
    status, nums = sms_status(numbers, text)
    if status == 100:
        for n in nums:
            record(gateway, dict(req, number=n, text=text))
    return status


def sms_4jawaly(req):
    """GET ?username&password&numbers&message&sender: the status code as text."""
    q = req["query"]
    return 200, str(sms_send("4jawaly", req, q.get("numbers"), q.get("message")))


def sms_gateway(req):
    """POST form UserName, Password, Numbers, Message, Sender: the status code as text."""
    b = req["body"] if isinstance(req["body"], dict) else {}
    return 200, str(sms_send("sms", req, b.get("Numbers"), b.get("Message")))


def sms_bab(req):
    """POST JSON {username, password, sender, mobile, text}: {"status": code, "messageId"}."""
    b = req["body"] if isinstance(req["body"], dict) else {}
    status = sms_send("bab", req, b.get("mobile"), b.get("text"))
    return 200, {"status": status, "messageId": str(uuid.uuid4()) if status == 100 else None}


def sms_welronia(req):
    """POST form mobile, message: 200 {"status": "sent", "id"}, or 400 when refused."""
    b = req["body"] if isinstance(req["body"], dict) else {}
    status = sms_send("welronia", req, b.get("mobile"), b.get("message"))
    if status != 100:
        return 400, {"status": "rejected", "code": status}
    return 200, {"status": "sent", "id": str(uuid.uuid4())}


def sms_taqnyat(req):
    """POST /v1/messages JSON {recipients, body, sender} with a Bearer token: 201 with the message id, else 400/401."""
    b = req["body"] if isinstance(req["body"], dict) else {}
    if not req["headers"].get("authorization", "").startswith("Bearer ") or req["headers"]["authorization"] == "Bearer ":
        return 401, {"statusCode": 401, "message": "Unauthorized"}
    recipients = b.get("recipients") if isinstance(b.get("recipients"), list) else []
    status = sms_send("taqnyat", req, ",".join(str(r) for r in recipients), b.get("body"))
    if status != 100:
        return 400, {"statusCode": 400, "message": "recipients or body not valid"}
    return 201, {"statusCode": 201, "messageId": int(time.time() * 1000), "accepted": str(recipients), "rejected": "[]"}

# --- end of SMS gateways ----------------------------------------------------------------------------------------


# path prefix -> handler(request) -> (status, JSON-able answer or text)
ROUTES = {
    "/4jawaly/": sms_4jawaly,
    "/sms/": sms_gateway,
    "/bab/": sms_bab,
    "/welronia/": sms_welronia,
    "/taqnyat/v1/messages": sms_taqnyat,
    "/push": push,
}


# --- Telr payment gateway (a billing service): creates orders and shows them; no payment is ever taken, so every
# --- order stays unpaid. POST <base>gateway/order.json (form) ivp_method=create|check; GET <base>gateway/process.html?o=<ref>
TELR_ORDERS = {}
TELR_CREATE = ("ivp_store", "ivp_authkey", "ivp_cart", "ivp_desc", "ivp_amount", "ivp_currency", "return_auth", "return_can", "return_decl")


def telr(req):
    record("telr", req)
    body = req["body"] if isinstance(req["body"], dict) else {}
    if req["path"].endswith("/process.html"):
        order = TELR_ORDERS.get(req["query"].get("o"))
        if not order:
            return 404, "Telr stand-in: no such order"
        return 200, "Telr stand-in: order %s, cart %s, %s %s (%s): %s; no payment can be made here" % (
            order["ref"], order["cartid"], order["amount"], order["currency"], order["description"], order["status"]["text"])
    method = body.get("ivp_method") or body.get("tran_method") or ""
    trace = "4000/%d/%s" % (len(TELR_ORDERS) + 1, uuid.uuid4().hex[:8])

    def error(code, message):
        return 200, {"method": method, "trace": trace, "error": {"message": code + ":" + message, "note": "Telr stand-in"}}
    if method == "create":
        missing = next((k for k in TELR_CREATE if not body.get(k, "").strip()), None)
        if missing:
            return error("E01", "Missing parameter " + missing)
        try:
            amount = float(body["ivp_amount"])
        except ValueError:
            amount = 0
        if amount <= 0:
            return error("E02", "Invalid amount")
        if len(body["ivp_currency"]) != 3 or not body["ivp_currency"].isalpha():
            return error("E03", "Invalid currency")
        ref = (uuid.uuid4().hex + uuid.uuid4().hex).upper()
        base = "http://%s%s" % (req["headers"].get("host", "127.0.0.1:8090"), req["path"][:req["path"].rindex("/") + 1])
        TELR_ORDERS[ref] = {"ref": ref, "cartid": body["ivp_cart"], "test": body.get("ivp_test", ""), "amount": body["ivp_amount"],
                            "currency": body["ivp_currency"].upper(), "description": body["ivp_desc"], "status": {"code": 1, "text": "Pending"}}
        return 200, {"method": "create", "trace": trace, "order": {"ref": ref, "url": base + "process.html?o=" + ref}}
    if method == "check":
        order = TELR_ORDERS.get(body.get("tran_ref") or "")
        if not order:
            return error("E04", "Order not found")
        return 200, {"method": "check", "trace": trace, "order": order}
    return error("E05", "Invalid request method")


ROUTES["/telr/"] = telr


class Handler(BaseHTTPRequestHandler):
    def handle_any(self):
        url = urlsplit(self.path)
        length = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(length).decode("utf-8", "replace") if length else ""
        ctype = self.headers.get("Content-Type") or ""
        if "json" in ctype:
            try:
                body = json.loads(raw) if raw else None
            except ValueError:
                body = raw
        elif "x-www-form-urlencoded" in ctype:
            body = {k: v[0] for k, v in parse_qs(raw, keep_blank_values=True).items()}
        else:
            body = raw
        req = {"path": url.path, "query": {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()},
               "body": body, "headers": {k.lower(): v for k, v in self.headers.items()}, "time": time.strftime("%Y-%m-%dT%H:%M:%S")}
        if self.command == "GET" and url.path.startswith("/records/"):
            status, answer = 200, records(url.path[len("/records/"):])
        else:
            handler = next((h for p, h in sorted(ROUTES.items(), key=lambda i: -len(i[0])) if url.path.startswith(p)), None)
            status, answer = handler(req) if handler else (404, {"error": "no gateway at " + url.path})
        data = answer if isinstance(answer, str) else json.dumps(answer, ensure_ascii=False)
        payload = data.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8" if isinstance(answer, str) else "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(payload)))
        self.end_headers()
        self.wfile.write(payload)

    do_GET = do_POST = handle_any

    def log_message(self, *args):
        pass


def main():
    global DIR
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=8090)
    ap.add_argument("--dir", default=".run/gateways")
    a = ap.parse_args()
    DIR = a.dir
    os.makedirs(DIR, exist_ok=True)
    ThreadingHTTPServer(("127.0.0.1", a.port), Handler).serve_forever()


if __name__ == "__main__":
    main()
