#!/usr/bin/env python3
# Stand-in for the DralaDor project server (http://projects.example/*.php) that
# src/DralaDor/ProjectSystem talks to. Written from those callers; HTTP + SQLite.
#
# Start:  python3 stubs/projectserver.py [--port 8765] [--db FILE] [--files DIR]
#   defaults: port 8765, db = projectserver.db beside this script,
#             files = projectfiles/ beside this script.
# A new db gets one demo project (author "demo") whose versions link to the example files.
# demo.html is kept in projectfiles/; demo.ips and demo.zip are made at startup if missing.
# Run the program through it (proxy-style absolute-URL paths and plain paths are both
# routed by the URL's path; the host is ignored; other paths serve files by base name):
#   PATH="$PWD/stubs:$PATH" http_proxy=http://127.0.0.1:8765 mono src/DralaDor/bin/Debug/net48/DralaDor.exe
#
# POST bodies are form-encoded fields: project (JSON), username and password (the hash).
import argparse, hashlib, json, mimetypes, os, sqlite3, zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit, unquote

HERE = os.path.dirname(os.path.abspath(__file__))
EMPTY_HASH = hashlib.sha256(b"").hexdigest()  # what ComputePasswordHash("") sends
PFIELDS = ["Name", "Website", "Description", "Author", "AuthorWebsite", "Banner"]
VFIELDS = ["Major", "Minor", "Build", "Description", "Link"]

SCHEMA = """
CREATE TABLE IF NOT EXISTS users (username TEXT PRIMARY KEY, password TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS projects (ID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT,
  Website TEXT, Description TEXT, Author TEXT, AuthorWebsite TEXT, Banner TEXT);
CREATE TABLE IF NOT EXISTS versions (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProjectID INTEGER,
  Major INTEGER, Minor INTEGER, Build INTEGER, Description TEXT, Link TEXT);
"""


def setup(db, files):
    os.makedirs(files, exist_ok=True)
    ips = os.path.join(files, "demo.ips")  # IPS: "PATCH", record(offset 3, size 2, data), "EOF"
    if not os.path.exists(ips):
        with open(ips, "wb") as f:
            f.write(b"PATCH" + b"\x00\x00\x10" + b"\x00\x04" + b"DEMO" + b"EOF")
    zpath = os.path.join(files, "demo.zip")
    if not os.path.exists(zpath):
        with zipfile.ZipFile(zpath, "w") as z:
            z.writestr(zipfile.ZipInfo("readme.txt", (2020, 1, 1, 0, 0, 0)), "Demo archive.\n")
            z.writestr(zipfile.ZipInfo("demo.ips", (2020, 1, 1, 0, 0, 0)), b"PATCHEOF")
    con = sqlite3.connect(db)
    con.executescript(SCHEMA)
    if con.execute("SELECT COUNT(*) FROM projects").fetchone()[0] == 0:
        base = "http://projects.example/"
        save_project(con, {"Name": "Demo", "Website": base + "demo.html",
                           "Description": "Example project.", "AuthorWebsite": "", "Banner": "",
                           "Versions": [
                               {"Major": 1, "Minor": 0, "Build": 0, "Description": "Web page", "Link": base + "demo.html"},
                               {"Major": 1, "Minor": 1, "Build": 0, "Description": "Patch file", "Link": base + "demo.ips"},
                               {"Major": 1, "Minor": 2, "Build": 0, "Description": "Zip archive", "Link": base + "demo.zip"}]},
                     "demo")
    con.commit()
    con.close()


def save_project(con, p, author, pid=None):
    vals = [p.get(k) or "" for k in PFIELDS]
    vals[PFIELDS.index("Author")] = author
    if pid is None:
        pid = con.execute("INSERT INTO projects (Name, Website, Description, Author, AuthorWebsite, Banner)"
                          " VALUES (?, ?, ?, ?, ?, ?)", vals).lastrowid
    else:
        con.execute("UPDATE projects SET Name=?, Website=?, Description=?, Author=?, AuthorWebsite=?, Banner=?"
                    " WHERE ID=?", vals + [pid])
        con.execute("DELETE FROM versions WHERE ProjectID=?", (pid,))
    for v in p.get("Versions") or []:
        con.execute("INSERT INTO versions (ProjectID, Major, Minor, Build, Description, Link)"
                    " VALUES (?, ?, ?, ?, ?, ?)",
                    [pid] + [int(v.get(k) or 0) for k in VFIELDS[:3]] + [v.get(k) or "" for k in VFIELDS[3:]])


def list_projects(con, author=None):
    if author is None:
        rows = con.execute("SELECT * FROM projects ORDER BY ID").fetchall()
    else:
        rows = con.execute("SELECT * FROM projects WHERE Author=? ORDER BY ID", (author,)).fetchall()
    out = []
    for r in rows:
        p = {k: r[k] for k in ["ID"] + PFIELDS}
        p["Versions"] = [{k: v[k] for k in ["ID"] + VFIELDS} for v in
                         con.execute("SELECT * FROM versions WHERE ProjectID=? ORDER BY ID", (r["ID"],))]
        out.append(p)
    return json.dumps(out)


def parse_form(body):
    """Read 'project=JSON&username=U&password=H' (or 'username=U&password=H') as a form."""
    form = parse_qs(body, keep_blank_values=True)
    return tuple(form.get(k, [""])[0] for k in ("project", "username", "password"))


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers Expect: 100-continue, keeps connections alive

    def answer(self, text, ctype="text/html; charset=utf-8", code=200):
        data = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def route(self):
        return unquote(urlsplit(self.path).path)

    def do_GET(self, head=False):
        path = self.route()
        if path == "/GetProjects.php":
            return self.answer(self.with_db(list_projects), "application/json")
        name = os.path.basename(path)
        fpath = os.path.join(self.server.files, name)
        if not name or not os.path.isfile(fpath):
            return self.send_error(404)
        ctype = mimetypes.guess_type(name)[0] or "application/octet-stream"
        with open(fpath, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        if ctype != "text/html":
            self.send_header("Content-Disposition", 'attachment; filename="%s"' % name)
        self.end_headers()
        if not head:
            self.wfile.write(data)

    def do_HEAD(self):
        self.do_GET(head=True)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8", "replace")
        result = self.with_db(lambda con: post(con, self.route(), *parse_form(body)))
        if result is None:
            return self.send_error(404)
        self.answer(*result)

    def with_db(self, fn):
        con = sqlite3.connect(self.server.db)
        con.row_factory = sqlite3.Row
        try:
            result = fn(con)
            con.commit()
            return result
        finally:
            con.close()


def post(con, page, pjson, user, pw):
    """Answer a form post: (body, content type), or None for an unknown page."""
    text = "text/html; charset=utf-8"
    valid = con.execute("SELECT 1 FROM users WHERE username=? AND upper(password)=upper(?)",
                        (user, pw)).fetchone() is not None
    if page == "/ValidateUser.php":
        return str(valid), text
    if page == "/AddUser.php":
        if not user or not pw or pw.lower() == EMPTY_HASH:
            return "72", text
        if con.execute("SELECT 1 FROM users WHERE username=?", (user,)).fetchone():
            return "1062", text
        con.execute("INSERT INTO users (username, password) VALUES (?, ?)", (user, pw))
        return "0", text
    if page == "/GetMyProjects.php":
        return (list_projects(con, user) if valid else "[]"), "application/json"
    if page not in ("/AddProject.php", "/UpdateProject.php", "/RemoveProject.php"):
        return None
    try:
        p = json.loads(pjson)
    except ValueError:
        return "False", text
    if valid and page == "/AddProject.php":
        save_project(con, p, user)
        return "True", text
    row = con.execute("SELECT Author FROM projects WHERE ID=?", (p.get("ID"),)).fetchone()
    if not valid or row is None or row["Author"] != user:
        return "False", text
    if page == "/UpdateProject.php":
        save_project(con, p, user, p["ID"])
    else:
        con.execute("DELETE FROM versions WHERE ProjectID=?", (p["ID"],))
        con.execute("DELETE FROM projects WHERE ID=?", (p["ID"],))
    return "True", text


if __name__ == "__main__":
    ap = argparse.ArgumentParser(description="DralaDor project server stand-in")
    ap.add_argument("--port", type=int, default=8765)
    ap.add_argument("--db", default=os.path.join(HERE, "projectserver.db"))
    ap.add_argument("--files", default=os.path.join(HERE, "projectfiles"))
    a = ap.parse_args()
    setup(a.db, a.files)
    srv = ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    srv.db, srv.files = a.db, a.files
    print("project server on http://127.0.0.1:%d  db=%s  files=%s" % (a.port, a.db, a.files), flush=True)
    srv.serve_forever()
