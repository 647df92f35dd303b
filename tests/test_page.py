#!/usr/bin/env python3
"""Starts the page with start.sh on a free port, the server at UTC+2, and checks its jobs over HTTP."""
import datetime, os, re, signal, socket, subprocess, sys, time, urllib.parse, urllib.request

root = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
with socket.socket() as probe:
    probe.bind(("127.0.0.1", 0))
    port = probe.getsockname()[1]
url = "http://127.0.0.1:%d/" % port
results = []


def fetch(store=None):
    data = urllib.parse.urlencode({"__extStore": store}).encode() if store else None
    with urllib.request.urlopen(url, data, timeout=60) as response:
        return response.read().decode()


def rows(html, table=None):
    if table:
        html = re.search(r'<table id="%s".*?<tbody[^>]*>(.*?)</tbody>' % table, html, re.S).group(1)
    return [re.findall(r"<td>(.*?)</td>", row) for row in re.findall(r"<tr>(.*?)</tr>", html)]


def when(text):
    return datetime.datetime.strptime(text, "%Y-%m-%d %H:%M:%S")


def check(name, ok, detail=""):
    results.append(ok)
    print(("ok - " if ok else "FAIL - ") + name + ("" if ok else ": " + str(detail)))


server = subprocess.Popen(["bash", "start.sh"], cwd=root, start_new_session=True,
                          env=dict(os.environ, PORT=str(port), TZ="Etc/GMT-2"))
try:
    deadline = time.time() + 600
    while True:
        try:
            page = fetch()
            break
        except OSError as error:
            if getattr(error, "code", 502) != 502 or server.poll() is not None or time.time() > deadline:
                raise
            time.sleep(1)

    base, dates = rows(page, "GridPanel1"), rows(page, "GridPanel2")
    shown = when(base[0][0])
    check("grid 1 shows 29 rows of one same time", len(base) == 29 and {tuple(r) for r in base} == {(base[0][0],)}, base)
    check("grid 2 shows 29 rows of six cells, universal two hours behind local",
          len(dates) == 29 and all(len(r) == 6 and when(r[0]) - when(r[5]) == datetime.timedelta(hours=2) for r in dates),
          dates[:1])

    time.sleep(1.1)
    for store, cells in (("Store1", 1), ("Store2", 6)):
        fresh = rows(fetch(store))
        check("a refresh of %s brings 29 rows of its grid, each later than the page" % store,
              len(fresh) == 29 and all(len(r) == cells and when(r[0]) > shown for r in fresh), fresh[:1])
finally:
    os.killpg(server.pid, signal.SIGINT)
    server.wait()

print("%d passed, %d failed" % (results.count(True), results.count(False)))
sys.exit(0 if all(results) and len(results) == 4 else 1)
