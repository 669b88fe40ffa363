# Stand-in for the intercom terminals (devices). This is NOT the terminals' software: it is a small
# loopback server that answers the TCP commands of NetworkCommon (0x000E, 0x0018) and of LibIx
# TcpCommandClient, and the recording-list CGI over HTTPS, from a plain JSON state file.
#
# Start: python3 stubs/terminal/terminal.py [--state] stubs/terminal/terminals.json [--cert C --key K]
# The state file is read again for every request (which terminals listen is fixed at start).
#
# State file format (JSON):
#   "ports":   {"ss": n, "sv": n, "command": n}  TCP ports (SupervisionReadOnly TCP_PORT_NUMBER_SS/SV;
#              "command" for TcpCommandClient). Every TCP port answers every command code.
#   "trouble_id", "trouble_password": optional; checked for 0x0018 when present.
#   "terminals": list of
#     "address"            127.0.0.x, one per terminal (TCP ports and HTTPS 443 are bound there)
#     "stopped"            true: nothing listens on the address (for a terminal that answers no ping either,
#                          an address of a documentation range, such as 198.51.100.4)
#     "admin_id", "admin_password"  checked for every command but 0x0018 and for the CGI (when present)
#     "command_results"    {"0x0029": 1, ...} result code per request command (default 0)
#     "warnings"           IP list for the 0x010E reply (empty: flag 00)
#     "log_file", "ftp_user", "ftp_password"  plain text (the FTP values are sent as Base64 text)
#     "term_info", "breakdown_status"  i16 bit sets of the 0x0118 reply
#     "loss_numbers"       lost send numbers for 0x0036 (only those in the requested range are reported;
#                          confirm result 0 none, 1 partial loss, 2 more than the admissible number)
#     "unzip_status"       byte [9] of the 0x0007/0x0024 reply (default 0)
#     "update_progress"    u16 of the 0x0009/0x0026 reply (default 100 = completed)
#     "sync_status", "delete_status"  i16 of the 0x0022 / 0x0029 replies (default 0)
#     "cgi_return"         Return=N of GetRecordingList.cgi (0 ok, 1/21-25 errors)
#     "recordings"         [{"case":1,"page":1,"date":"2026/12/01","time":"10:00:00","file":"a.mp4"}]
import argparse
import base64
import http.server
import ipaddress
import json
import os
import socketserver
import ssl
import struct
import subprocess
import sys
import tempfile
import threading
import time
import urllib.parse

STATE_PATH = None
HEADER_LEN = 94


def log(text):
    print(time.strftime("%H:%M:%S ") + text, flush=True)


def load_state():
    with open(STATE_PATH, encoding="utf-8") as f:
        return json.load(f)


def find_terminal(state, address):
    for term in state.get("terminals", []):
        if term.get("address") == address:
            return term
    return None


def b64_field(text, size=44):
    return base64.b64encode(text.encode("utf-8")).ljust(size, b"\0")[:size]


def text_field(text, size):
    return text.encode("utf-8").ljust(size, b"\0")[:size]


def decode_credential(field):
    try:
        return base64.b64decode(field.rstrip(b"\0")).decode("utf-8")
    except ValueError:
        return None


def ip_bytes(text, size=16):
    return ipaddress.ip_address(text).packed.ljust(size, b"\0")


def recv_exact(sock, size):
    data = b""
    while len(data) < size:
        chunk = sock.recv(size - len(data))
        if not chunk:
            raise EOFError("connection closed after %d of %d bytes" % (len(data), size))
        data += chunk
    return data


def reply_body(cmd, body, term):
    """Body of the reply for a successful command (header not included)."""
    if cmd == 0x000E:
        warnings = term.get("warnings", [])
        if not warnings:
            return b"\x00" + struct.pack(">H", 0)
        return b"\x01" + struct.pack(">H", len(warnings)) + b"".join(ip_bytes(ip) for ip in warnings)
    if cmd == 0x0018:
        return (text_field(term.get("log_file", ""), 64) + b64_field(term.get("ftp_user", ""))
                + b64_field(term.get("ftp_password", ""))
                + struct.pack(">HH", term.get("term_info", 0) & 0xFFFF, term.get("breakdown_status", 0) & 0xFFFF))
    if cmd == 0x0036:
        start, end, admissible = struct.unpack(">iii", body[:12])
        lost = [n for n in term.get("loss_numbers", []) if start <= n <= end]
        confirm = 0 if not lost else (1 if len(lost) <= admissible else 2)
        return struct.pack(">hi", confirm, len(lost)) + b"".join(struct.pack(">i", n) for n in lost)
    if cmd in (0x0007, 0x0024):
        return bytes([0, term.get("unzip_status", 0) & 0xFF])
    if cmd in (0x0009, 0x0026):
        return struct.pack(">H", term.get("update_progress", 100))
    if cmd == 0x0022:
        return struct.pack(">h", term.get("sync_status", 0))
    if cmd == 0x0029:
        return struct.pack(">h", term.get("delete_status", 0))
    return b""


KNOWN = {0x000E, 0x0018, 0x0034, 0x0036, 0x0037, 0x0006, 0x0023, 0x0007, 0x0024, 0x0008, 0x0025,
         0x0009, 0x0026, 0x0003, 0x0022, 0x001C, 0x000F, 0x0029}


class CommandHandler(socketserver.BaseRequestHandler):
    def handle(self):
        sock = self.request
        sock.settimeout(30)
        local_ip, port = sock.getsockname()[:2]
        head = recv_exact(sock, HEADER_LEN)
        cmd = struct.unpack(">H", head[0:2])[0]
        total = struct.unpack(">i", head[90:94])[0]
        body = recv_exact(sock, total - HEADER_LEN) if total > HEADER_LEN else b""
        user, password = decode_credential(head[2:46]), decode_credential(head[46:90])
        state = load_state()
        term = find_terminal(state, local_ip) or {}
        if cmd == 0x0018:
            want = (state.get("trouble_id"), state.get("trouble_password"))
        else:
            want = (term.get("admin_id"), term.get("admin_password"))
        if cmd not in KNOWN:
            result = 1
        elif want[0] is not None and (user, password) != want:
            result = 2
        else:
            results = {int(k, 16): int(v) for k, v in term.get("command_results", {}).items()}
            result = results.get(cmd, 0)
        if cmd == 0x0003:
            # parsed by the client whatever the result: user, password, then the terminal's address
            payload = (b64_field(term.get("ftp_user", "")) + b64_field(term.get("ftp_password", ""))
                       + ipaddress.ip_address(local_ip).packed)
        elif result == 0:
            payload = reply_body(cmd, body, term)
        else:
            payload = b""
        reply = bytes([0x01, cmd & 0xFF]) + struct.pack(">hi", result, 8 + len(payload)) + payload
        sock.sendall(reply)
        log("tcp %s:%d cmd=0x%04X len=%d id=%r result=%d reply=%d bytes"
            % (local_ip, port, cmd, total, user, result, len(reply)))


class TcpServer(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True

    def handle_error(self, request, client_address):
        log("tcp %s:%d error: %s" % (self.server_address + (sys.exc_info()[1],)))


class CgiHandler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        local_ip = self.connection.getsockname()[0]
        url = urllib.parse.urlsplit(self.path)
        query = {}
        for pair in url.query.split("&"):
            key, _, value = pair.partition("=")
            query[key] = urllib.parse.unquote(value)
        term = find_terminal(load_state(), local_ip) or {}
        if url.path != "/GetRecordingList.cgi":
            status, text = 404, "Not Found\n"
        elif (term.get("admin_id") is not None
              and (query.get("ID"), query.get("PW")) != (term.get("admin_id"), term.get("admin_password"))):
            status, text = 401, "Unauthorized\n"
        else:
            code = int(term.get("cgi_return", 0))
            status, text = 200, "Return=%d\n" % code
            if code == 0:
                recs = term.get("recordings", [])
                text += "ListCount:%d\n" % len(recs)
                for r in recs:
                    text += "CaseNo:%s,PageNo:%s,Date:%s,Time:%s,FileName:%s\n" % (
                        r.get("case", ""), r.get("page", ""), r.get("date", ""), r.get("time", ""), r.get("file", ""))
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(data)
        log("https %s:443 %s id=%r status=%d %s" % (local_ip, url.path, query.get("ID"), status,
                                                   text.splitlines()[0]))

    def log_message(self, fmt, *args):
        pass


class HttpsServer(http.server.ThreadingHTTPServer):
    allow_reuse_address = True
    daemon_threads = True


def make_certificate():
    folder = tempfile.mkdtemp(prefix="terminal-cert-")
    cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                    "-subj", "/CN=intercom-terminal-stand-in", "-keyout", key, "-out", cert],
                   check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    return cert, key


def main():
    global STATE_PATH
    parser = argparse.ArgumentParser(description="Intercom terminal stand-in (loopback).")
    parser.add_argument("state_file", nargs="?")
    parser.add_argument("--state", dest="state_opt")
    parser.add_argument("--cert")
    parser.add_argument("--key")
    args = parser.parse_args()
    STATE_PATH = args.state_opt or args.state_file
    if not STATE_PATH:
        parser.error("a state file is required")
    cert, key = (args.cert, args.key) if args.cert and args.key else make_certificate()
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)

    state = load_state()
    ports = sorted(set(state.get("ports", {}).values()))
    servers = []
    for term in state.get("terminals", []):
        if term.get("stopped"):
            log("terminal %s stopped: not listening" % term.get("address"))
            continue
        for port in ports:
            servers.append(TcpServer((term["address"], port), CommandHandler))
        https = HttpsServer((term["address"], 443), CgiHandler)
        https.socket = context.wrap_socket(https.socket, server_side=True)
        servers.append(https)
        log("terminal %s listening on tcp %s and https 443" % (term["address"], ports))
    for server in servers:
        threading.Thread(target=server.serve_forever, daemon=True).start()
    try:
        while True:
            time.sleep(3600)
    except KeyboardInterrupt:
        pass
    for server in servers:
        server.shutdown()
        server.server_close()


if __name__ == "__main__":
    main()
