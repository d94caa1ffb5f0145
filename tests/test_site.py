#!/usr/bin/env python3
"""Starts the site as start.sh does and tries the calculator page over HTTP."""
import os, re, signal, subprocess, time, urllib.parse, urllib.request

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
URL = "http://127.0.0.1:8080/FairValueCalculator.aspx"
LOG = os.path.join(ROOT, "src", "App_Data", "ErrorLog.txt")
DESKTOP = "Mozilla/5.0 (X11; Linux x86_64) Firefox/120.0"


def fetch(fields=None, agent=DESKTOP):
    data = fields and urllib.parse.urlencode(fields).encode()
    request = urllib.request.Request(URL, data, {"User-Agent": agent})
    return urllib.request.urlopen(request, timeout=120).read().decode()


def calculate(*rows):
    page = fetch()
    for values in rows:
        fields = dict(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', page))
        fields.update(zip(["txtIndexPrice", "txtInterestRate", "txtDividend", "txtContractDays"], values))
        fields["btnFVCalculate"] = "Calculate"
        page = fetch(fields)
    return re.search(r'id="tdFairValue">([^<]*)<', page).group(1)


def log_size():
    return os.path.getsize(LOG) if os.path.exists(LOG) else 0


def test_open_page():
    page = fetch()
    for name in ["txtIndexPrice", "txtInterestRate", "txtDividend", "txtContractDays", "btnFVCalculate"]:
        assert 'id="%s"' % name in page, name


def test_calculate_fair_value():
    assert calculate(("10000", "7", "10", "30")) == "10,047.5235"


def test_empty_field_is_logged():
    size = log_size()
    assert calculate(("10000", "7", "10", "30"), ("", "7", "10", "30")) == ""
    with open(LOG) as log:
        log.seek(size)
        entry = log.read()
    assert "FairValueCalculator.aspx btnFairValueCalculator_Click" in entry and " at " in entry, entry


def test_mobile_body_class():
    for agent, mobile in [("Mozilla/5.0 (iPhone; CPU iPhone OS 17_0 like Mac OS X) Mobile/15E148", True),
                          ("Mozilla/5.0 (Linux; Android 14; Pixel 8) Chrome/120.0 Mobile Safari/537.36", True),
                          ("Mozilla/5.0 (Linux; Android 14; SM-X710) Chrome/120.0 Safari/537.36", True),
                          (DESKTOP, False)]:
        assert ('<body class="Mobile">' in fetch(agent=agent)) == mobile, agent


site = subprocess.Popen([os.path.join(ROOT, "start.sh")], start_new_session=True)
try:
    for _ in range(120):
        try:
            fetch()
            break
        except OSError:
            time.sleep(1)
    passed = failed = 0
    for name, test in [(n, t) for n, t in globals().items() if n.startswith("test_")]:
        try:
            test()
            passed += 1
            print("ok", name)
        except Exception as error:
            failed += 1
            print("FAIL", name, repr(error))
finally:
    os.killpg(site.pid, signal.SIGTERM)
print("%d passed, %d failed" % (passed, failed))
exit(failed > 0)
