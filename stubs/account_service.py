#!/usr/bin/env python3
"""
Stand-in for the account web service that WelveTix calls at belnoto.example, vendor.example and
cloud.example, served over HTTPS on this machine (see setup.sh).

    python3 account_service.py ACCOUNTS.json STORAGE_DIR [PORT]

ACCOUNTS.json is a list of accounts: email, password, guid, user_id, machines_running_sync.
Sessions and uploaded data are kept under STORAGE_DIR, by account guid and machine_id.

It is a sign-in stand-in, and its answer also says whether a machine may run sync, which is a
licence: like a licence server's stand-in it always refuses. A known session is "cannot run sync",
and adding a machine is answered "error:" with the reason.
"""
import cgi, json, os, re, secrets, ssl, sys, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ACCOUNTS = json.load(open(sys.argv[1], encoding="utf-8"))
STORAGE = os.path.abspath(sys.argv[2])
PORT = int(sys.argv[3]) if len(sys.argv) > 3 else 443
KINDS = ("keywords", "folders", "letter_commands", "macros", "notes", "text_functions")
SAFE = re.compile(r"^[^/\\]+$")
last_listed_machine = {}  # guid -> machine whose single files were listed last


def sessions_file():
    return os.path.join(STORAGE, "sessions.json")


def load_sessions():
    try:
        return json.load(open(sessions_file(), encoding="utf-8"))
    except (OSError, ValueError):
        return {}


def account_by(field, value):
    return next((a for a in ACCOUNTS if value and str(a.get(field, "")).lower() == str(value).lower()), None)


def machine_dir(guid, machine_id):
    """The folder of one machine of an account, or None for an unknown account or unsafe id."""
    if not account_by("guid", guid) or not SAFE.match(machine_id or "") or machine_id in (".", ".."):
        return None
    return os.path.join(STORAGE, guid, machine_id)


def inside(base, path):
    base = os.path.realpath(base)
    return os.path.realpath(path).startswith(base + os.sep)


def user_reply(account, session_key, session_value, form):
    user = {"guid": account["guid"], "user_id": str(account["user_id"]), "session_key": session_key,
            "session_value": session_value, "mac_address": form.get("mac_address", ""),
            "machine_name": form.get("machine_name", ""), "machine_id": "",
            "machines_running_sync": account.get("machines_running_sync", "")}
    return "cannot run sync\njson=" + json.dumps([user])


def login_page(form):
    sessions = load_sessions()
    session = sessions.get(form.get("session_key", "") + ":" + form.get("session_value", ""))
    if form.get("added_sync_to_machine") == "1":
        if not session:
            return "error:Your session has expired. Please sign in again."
        return "error:There is no licence available to run sync on another machine."
    if "email" in form:
        account = account_by("email", form.get("email"))
        if not account or account.get("password") != form.get("password"):
            return "error:The email address or password is incorrect."
        key, value = "sync_session", secrets.token_hex(16)
        sessions[key + ":" + value] = account["guid"]
        os.makedirs(STORAGE, exist_ok=True)
        json.dump(sessions, open(sessions_file(), "w", encoding="utf-8"))
        return user_reply(account, key, value, form)
    if session:
        return user_reply(account_by("guid", session), form["session_key"], form["session_value"], form)
    return "false"


def upload_kind(kind, form):
    folder = machine_dir(form.get("id"), form.get("machine_id"))
    if kind not in KINDS or folder is None:
        return "error:unknown type, account or machine"
    os.makedirs(folder, exist_ok=True)
    with open(os.path.join(folder, kind + ".json"), "w", encoding="utf-8") as f:
        f.write(form.get("json", ""))
    return "success"


def upload_file(query, form, upload):
    folder = machine_dir(form.get("id"), form.get("machine_id"))
    if folder is None:
        return "error:unknown account or machine"
    files = os.path.join(folder, "files")
    if "delete_file" in form:
        target = os.path.join(files, *form["delete_file"].split("__"))
        if not inside(files, target):
            return "error:bad file name"
        if os.path.isfile(target):
            os.remove(target)
        return "success"
    if upload is None:
        return "error:no file was sent"
    name = query.get("adjusted_filename", [""])[0]
    if not name:
        base = re.split(r"[\\/]", upload.filename or "")[-1]
        if base not in ("notes.ini", "reminders.ini"):
            return "error:no adjusted_filename for " + base
        name = "notes__settings__" + base
    target = os.path.join(files, *name.split("__"))
    if not inside(files, target):
        return "error:bad file name"
    os.makedirs(os.path.dirname(target), exist_ok=True)
    with open(target, "wb") as f:
        f.write(upload.file.read())
    return "success"


def download(query):
    kind, guid, machine_id = (query.get(k, [""])[0] for k in ("type", "guid", "machine_id"))
    folder = machine_dir(guid, machine_id)
    if folder is None or kind not in KINDS + ("misc",):
        return "error:unknown type, account or machine"
    if kind == "misc":
        last_listed_machine[guid] = machine_id
        files = os.path.join(folder, "files")
        listed = [{"file": guid + "\\" + os.path.relpath(os.path.join(d, n), files).replace("/", "\\")}
                  for d, _, names in os.walk(files) for n in sorted(names)]
        return "json=" + json.dumps(listed)
    path = os.path.join(folder, kind + ".json")
    return "json=" + (open(path, encoding="utf-8").read() if os.path.isfile(path) else "")


class Handler(BaseHTTPRequestHandler):
    def answer(self, body, status=200, kind="text/plain; charset=utf-8"):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        if url.path.rstrip("/") == "/u/data/download":
            return self.answer(download(urllib.parse.parse_qs(url.query)))
        parts = urllib.parse.unquote(url.path).split("/")
        if url.path.startswith("/u/data/files/") and len(parts) > 5:
            guid = parts[4]
            folder = machine_dir(guid, last_listed_machine.get(guid, ""))
            if folder:
                target = os.path.join(folder, "files", *parts[5:])
                if inside(os.path.join(folder, "files"), target) and os.path.isfile(target):
                    return self.answer(open(target, "rb").read(), kind="application/octet-stream")
        self.answer("not found", 404)

    def do_POST(self):
        url = urllib.parse.urlsplit(self.path)
        query = urllib.parse.parse_qs(url.query)
        fs = cgi.FieldStorage(fp=self.rfile, headers=self.headers, keep_blank_values=True,
                              environ={"REQUEST_METHOD": "POST", "CONTENT_TYPE": self.headers.get("Content-Type", "")})
        form = {k: fs[k].value for k in fs.keys() if not fs[k].filename} if fs.list is not None else {}
        upload = fs["file"] if fs.list is not None and "file" in fs and fs["file"].filename else None
        path = url.path.rstrip("/")
        if path == "/login/sync/index.php":
            return self.answer(login_page(form))
        if path == "/u/data/upload":
            return self.answer(upload_kind(query.get("type", [""])[0], form))
        if path == "/u/data/upload/file.php":
            return self.answer(upload_file(query, form, upload))
        self.answer("not found", 404)

    def log_message(self, fmt, *args):
        sys.stderr.write("account service: " + (fmt % args) + "\n")


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", PORT), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    cert_dir = os.path.expanduser("~/.belnoto-stand-in")  # made by setup.sh
    context.load_cert_chain(os.path.join(cert_dir, "cert.pem"), os.path.join(cert_dir, "key.pem"))
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()
