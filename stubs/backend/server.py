#!/usr/bin/env python3
"""Stand-in for Insectopia's backend server -- NOT the real game server.

It answers the HTTP GET calls the game's client code makes through the static
class REST (RemoteController.cs): GET backendURL + "<name>.php?" + parameters.
Set backendURL to e.g. "http://127.0.0.1:8080/" to use it. Only the last path
segment is looked at, so a prefix such as /backend/ works too. Query values are
form-decoded as a PHP server does ('+' is a space, %XX a byte).
All state lives in memory; accounts are seeded from a JSON data file
({"version": N, "accounts": {name: {"password": ..., "account": Account}}}).

Endpoints (every answer is text/plain, status 200; unknown endpoint -> 404,
missing/malformed parameter -> 400, which the real client never triggers):
  version.php?version=V          -> the server's version from the data file
                                     (the client logs in only if it equals Game1.version)
  login.php?username=U&password=P -> "0" unknown user, "-1" wrong password,
                                     else the Account JSON {"progressPoints","MMR","collection","gold"}
  updateAccount.php?username=U&password=P&accountData=JSON
                                  -> stores the Account: "1" ok, "0" unknown user,
                                     "-1" wrong password, "-2" accountData is no valid Account
  leaderboard.php[?params=0]      -> "name;accountJson;name;accountJson..." (all accounts)
  queue.php?randomSeed=S          -> no one waiting: S is queued and S is answered (-> caller is host);
                                     someone waiting with seed M != S: M is answered and the queue
                                     emptied (-> caller is client of match M)
  leaveQueue.php?matchID=M        -> "1" if M was waiting (M's uploaded decklists are dropped), else "0"
  submitDecklist.php?filename=F&decklist=B64
                                  -> stores the base64-decoded JSON under F: "1" ok, "0" not base64/JSON.
                                     F is <role><matchID> (e.g. host123) or just <matchID>
  loadDeck.php?filename=F         -> the stored (decoded) JSON for F, or an empty body while there is none
  sendmove.php?role=R&matchID=M&moves=L
                                  -> (for the game's move upload) stores L as the FULL move list of role R
                                     (host/client) in match M, replacing the previous one. L is
                                     "1;2;3" (semicolon-separated ints, empty for none) or a Moves
                                     JSON {"moves":[1,2,3]}. Answers the number of stored moves.
  getmove.php?role=R&matchID=M    -> Moves JSON {"moves":[...]} of role R in match M ({"moves":[]} if none)
  delete.php?matchID=M            -> both players call it when their game is over: the second call deletes
                                     all data (decklists, moves) of match M: "1" if there is any, else "0"

Start:  python3 server.py [--host 127.0.0.1] [--port 8080] [--data accounts.json] [--state FILE] [-q]
        (or env INSECTOPIA_BACKEND_HOST / _PORT / _DATA / _STATE). With --state, accounts are
        loaded from FILE if it exists and every account update is written to FILE
        (the data file itself is never written).
"""
import argparse, base64, json, os, re, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, unquote_plus

HERE = os.path.dirname(os.path.abspath(__file__))
lock = threading.Lock()
state = {"version": 0, "accounts": {}, "waiting": None, "matches": {}, "state_file": None}


class BadRequest(Exception):
    pass


def as_account(obj):
    """Normalizes an Account (fields as in DTOs/Account.cs, case-sensitive); raises on invalid data."""
    coll = [{"collectorsNumber": int(c["collectorsNumber"]), "amount": int(c["amount"])} for c in obj["collection"]]
    return {"progressPoints": int(obj["progressPoints"]), "MMR": float(obj["MMR"]), "collection": coll, "gold": int(obj["gold"])}


def dumps(obj):
    return json.dumps(obj, separators=(",", ":"))


def match(mid):
    return state["matches"].setdefault(mid, {"decks": {}, "moves": {}})


def num(p, key):
    try:
        return int(p[key])
    except (KeyError, ValueError):
        raise BadRequest(key)


def arg(p, key):
    if key not in p:
        raise BadRequest(key)
    return p[key]


def check_user(p):
    user = state["accounts"].get(arg(p, "username"))
    if user is None:
        return None, "0"
    if user["password"] != arg(p, "password"):
        return None, "-1"
    return user, None


def handle(name, p):
    """Returns the answer body of endpoint `name` (None: unknown endpoint). Called with the lock held."""
    if name == "version.php":
        return str(state["version"])
    if name == "login.php":
        user, err = check_user(p)
        return err or dumps(user["account"])
    if name == "updateAccount.php":
        user, err = check_user(p)
        if err:
            return err
        try:
            user["account"] = as_account(json.loads(arg(p, "accountData")))
        except (ValueError, KeyError, TypeError):
            return "-2"
        save_state()
        return "1"
    if name == "leaderboard.php":
        return ";".join(n + ";" + dumps(u["account"]) for n, u in state["accounts"].items())
    if name == "queue.php":
        seed, waiting = num(p, "randomSeed"), state["waiting"]
        if waiting is not None and waiting != seed:
            state["waiting"] = None
            return str(waiting)
        state["waiting"] = seed
        return str(seed)
    if name == "leaveQueue.php":
        mid = num(p, "matchID")
        if state["waiting"] != mid:
            return "0"
        state["waiting"] = None
        state["matches"].pop(mid, None)
        return "1"
    if name in ("submitDecklist.php", "loadDeck.php"):
        fname = arg(p, "filename")
        m = re.fullmatch(r"([A-Za-z]*)(\d+)", fname)
        if not m:
            raise BadRequest("filename")
        mid = int(m.group(2))
        if name == "loadDeck.php":
            return state["matches"].get(mid, {"decks": {}})["decks"].get(fname, "")
        try:
            text = base64.b64decode(arg(p, "decklist"), validate=True).decode("utf-8")
            json.loads(text)
        except ValueError:
            return "0"
        match(mid)["decks"][fname] = text
        return "1"
    if name == "sendmove.php":
        raw = arg(p, "moves").strip()
        try:
            moves = json.loads(raw)["moves"] if raw.startswith("{") else [int(x) for x in raw.split(";") if x.strip()]
            moves = [int(x) for x in moves]
        except (ValueError, KeyError, TypeError):
            raise BadRequest("moves")
        match(num(p, "matchID"))["moves"][arg(p, "role")] = moves
        return str(len(moves))
    if name == "getmove.php":
        moves = state["matches"].get(num(p, "matchID"), {"moves": {}})["moves"].get(arg(p, "role"), [])
        return dumps({"moves": moves})
    if name == "delete.php":  # both players ask at the end of their game; the data goes with the second ask
        mid = num(p, "matchID")
        if mid not in state["matches"]:
            return "0"
        done = match(mid).setdefault("done", 0) + 1
        if done < 2:
            match(mid)["done"] = done
        else:
            del state["matches"][mid]
        return "1"
    return None


def save_state():
    if state["state_file"]:
        tmp = state["state_file"] + ".tmp"
        with open(tmp, "w") as f:
            json.dump({"version": state["version"], "accounts": state["accounts"]}, f, indent=1)
        os.replace(tmp, state["state_file"])


class Handler(BaseHTTPRequestHandler):
    quiet = False

    def do_GET(self):
        path, _, query = self.path.partition("?")
        params = {}
        for part in query.split("&") if query else []:
            key, _, value = part.partition("=")
            params[unquote_plus(key)] = unquote_plus(value)
        try:
            with lock:
                body = handle(unquote(path.rsplit("/", 1)[-1]), params)
            status = 200 if body is not None else 404
            body = body if body is not None else "unknown endpoint"
        except BadRequest as e:
            status, body = 400, "missing or malformed parameter: %s" % e
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        if not self.quiet:
            super().log_message(fmt, *args)


def main():
    env = os.environ.get
    ap = argparse.ArgumentParser(description="Stand-in for Insectopia's backend server (not the real one).")
    ap.add_argument("--host", default=env("INSECTOPIA_BACKEND_HOST", "127.0.0.1"))
    ap.add_argument("--port", type=int, default=int(env("INSECTOPIA_BACKEND_PORT", "8080")))
    ap.add_argument("--data", default=env("INSECTOPIA_BACKEND_DATA", os.path.join(HERE, "accounts.json")))
    ap.add_argument("--state", default=env("INSECTOPIA_BACKEND_STATE"), help="optional file accounts are written back to")
    ap.add_argument("-q", "--quiet", action="store_true", help="do not log requests")
    a = ap.parse_args()
    source = a.state if a.state and os.path.exists(a.state) else a.data
    with open(source) as f:
        data = json.load(f)
    state["version"] = int(data["version"])
    state["accounts"] = {n: {"password": str(u["password"]), "account": as_account(u["account"])}
                         for n, u in data["accounts"].items()}
    state["state_file"] = a.state
    Handler.quiet = a.quiet
    server = ThreadingHTTPServer((a.host, a.port), Handler)
    print("Insectopia backend stand-in on http://%s:%d/ (version %d, %d accounts from %s)"
          % (a.host, a.port, state["version"], len(state["accounts"]), source), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
