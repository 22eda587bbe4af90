#!/usr/bin/env python3
"""A plain stand-in for the game's web server (www.pardus.at and the universe hosts), not the real one.

It listens on 127.0.0.1 as an HTTP proxy, so the programs keep the game's addresses as they are and
reach it with http_proxy=http://127.0.0.1:PORT. It answers from page files: pages/<host>/<file>, where
<file> is the path's last part, with "@<query>" appended when a page depends on its query
(index.php@section=login); the pages of a universe host (artemis.pardus.at, ...) come from
pages/universe/. A folder given with --pages is looked at first, so tests can hold their own values.

Behaviours: the login form (POST index.php?section=login, fields acc and pw) answers a right account
with a session cookie and the account page, a wrong one with the login page again;
index.php?section=account_play&universe=<name> picks the session's universe and leads to
http://<name>.pardus.at/game.php; a universe page without a session for that universe answers the
"NO VALID SESSION!" page.

    python3 gameserver.py [--port 8118] [--account pilot@example.com] [--password secret] [--pages DIR]
"""
import argparse
import http.server
import os
import secrets
import signal
import sys
import urllib.parse

HERE = os.path.join(os.path.dirname(os.path.abspath(__file__)), "pages")
NOT_UNIVERSES = ("www", "chat", "forum")


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        self.answer(None)

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        self.answer(urllib.parse.parse_qs(self.rfile.read(length).decode("latin-1")))

    def answer(self, form):
        url = urllib.parse.urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        name = url.path.rsplit("/", 1)[-1] or "index.html"
        query = urllib.parse.parse_qs(url.query)
        session = self.session()
        label = host.split(".")[0]
        if host.startswith("www.") and name == "index.php":
            section = query.get("section", [""])[0]
            if section == "login" and form is not None:
                if form.get("acc", [""])[0] == self.server.account and form.get("pw", [""])[0] == self.server.password:
                    sid = secrets.token_hex(16)
                    self.server.sessions[sid] = ""
                    domain = "." + ".".join(host.split(".")[-2:])
                    return self.redirect("http://%s/index.php?section=account_play" % host,
                                         "sid=%s; Domain=%s; Path=/" % (sid, domain))
            if section == "account_play":
                if session is None:
                    return self.redirect("http://%s/index.php?section=login" % host)
                universe = query.get("universe", [""])[0].lower()
                if universe.isalpha():
                    self.server.sessions[session] = universe
                    return self.redirect("http://%s.%s/game.php" % (universe, host.split(".", 1)[1]))
        folders = [host]
        if label not in NOT_UNIVERSES:
            if session is None or self.server.sessions[session] != label:
                return self.page("no_session.html")
            folders.append("universe")
        files = [name + "@" + url.query, name] if url.query else [name]
        for folder in folders:
            for file in files:
                if self.page(os.path.join(folder, file)):
                    return True
        self.send(404, b"<html><head><title>Not Found</title></head><body>Not Found</body></html>")

    def session(self):
        for part in self.headers.get("Cookie", "").split(";"):
            key, _, value = part.strip().partition("=")
            if key == "sid" and value in self.server.sessions:
                return value
        return None

    def page(self, file):
        for root in self.server.roots:
            path = os.path.join(root, file)
            if os.path.isfile(path):
                with open(path, "rb") as f:
                    self.send(200, f.read())
                return True
        return False

    def redirect(self, location, cookie=None):
        headers = [("Location", location)]
        if cookie:
            headers.append(("Set-Cookie", cookie))
        self.send(302, b"", headers)
        return True

    def send(self, status, body, headers=()):
        self.send_response(status)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        for key, value in headers:
            self.send_header(key, value)
        self.end_headers()
        self.wfile.write(body)


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the game's web server (an HTTP proxy).")
    parser.add_argument("--port", type=int, default=8118, help="port on 127.0.0.1 (0: any free one)")
    parser.add_argument("--account", default="pilot@example.com", help="the account that logs in")
    parser.add_argument("--password", default="secret", help="its password")
    parser.add_argument("--pages", help="folder of page files looked at before the built-in ones")
    args = parser.parse_args()
    server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.account = args.account
    server.password = args.password
    server.roots = [args.pages, HERE] if args.pages else [HERE]
    server.sessions = {}
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("Game server stand-in on 127.0.0.1:%d" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        server.server_close()


if __name__ == "__main__":
    main()
