#!/usr/bin/python3
"""Loopback SMTP server for the supervision tool's mail (Debian's python3-aiosmtpd).

    python3 tools/smtp_server.py --port 2525 --mode plain|tls|starttls \
        --user ID --password PW --maildir DIR [--host 127.0.0.1] [--certdir DIR]

plain: no encryption; tls: TLS from the first byte; starttls: plain until STARTTLS.
AUTH LOGIN, PLAIN and CRAM-MD5 are accepted for the given ID/password (sending without
AUTH is accepted too). Each received mail is saved as DIR/<time>-<n>.eml: the lines
"X-MailFrom: <addr>" and "X-RcptTo: <addr>[, <addr>]" then the mail as received.

For tls/starttls the server uses <certdir>/smtp.crt and smtp.key (default certdir
~/.cache/supervisiontool-smtp). When they do not exist it makes them with openssl
(self-signed, for localhost and 127.0.0.1) and adds the certificate to Mono's trust
store of the current user (cert-sync --user), so that SslStream accepts it.
"ready" is printed once the server listens.
"""
import argparse
import logging
import asyncio
import hmac
import os
import ssl
import subprocess
import time

from aiosmtpd.smtp import MISSING, SMTP, AuthResult


def make_cert(certdir):
    """Returns (cert, key) in certdir; makes and trusts them when missing."""
    crt = os.path.join(certdir, "smtp.crt")
    key = os.path.join(certdir, "smtp.key")
    if not (os.path.exists(crt) and os.path.exists(key)):
        os.makedirs(certdir, exist_ok=True)
        # A subject of its own per certificate, so that it does not take the store file name
        # (subject hash) of an earlier one.
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-keyout", key, "-out", crt,
                        "-subj", "/O=supervisiontool-smtp {}/CN=localhost".format(time.time_ns()),
                        "-addext", "subjectAltName=DNS:localhost,DNS:127.0.0.1,IP:127.0.0.1"],
                       check=True, capture_output=True)
        # cert-sync makes the user's store hold exactly the bundle given: give it the
        # certificates already there plus this one.
        store = os.path.expanduser("~/.config/.mono/new-certs/Trust")
        bundle = os.path.join(certdir, "trust-bundle.crt")
        with open(bundle, "w") as out:
            for name in [crt] + sorted(os.listdir(store) if os.path.isdir(store) else []):
                with open(os.path.join(store, name) if name != crt else crt) as f:
                    out.write(f.read().strip() + "\n")
        subprocess.run(["cert-sync", "--user", bundle], check=True, capture_output=True)
    return crt, key


class Handler:
    def __init__(self, user, password, maildir):
        self.user = user.encode()
        self.password = password.encode()
        self.maildir = maildir
        self.count = 0

    def authenticator(self, server, session, envelope, mechanism, auth_data):
        ok = auth_data.login == self.user and auth_data.password == self.password
        return AuthResult(success=ok, handled=False)

    async def auth_CRAM__MD5(self, server, args):
        """AUTH CRAM-MD5 (RFC 2195): the reply is "<user> <hex HMAC-MD5(challenge, password)>"."""
        challenge = "<{}.{}@{}>".format(os.getpid(), time.time_ns(), server.hostname).encode()
        reply = await server.challenge_auth(challenge)
        if reply is MISSING:
            return AuthResult(success=False, handled=False)
        login, _, digest = reply.rpartition(b" ")
        expected = hmac.new(self.password, challenge, "md5").hexdigest().encode()
        ok = login == self.user and hmac.compare_digest(digest.lower(), expected)
        return AuthResult(success=ok, handled=False)

    async def handle_DATA(self, server, session, envelope):
        self.count += 1
        name = os.path.join(self.maildir, "{}-{}.eml".format(time.strftime("%Y%m%d%H%M%S"), self.count))
        head = "X-MailFrom: <{}>\r\nX-RcptTo: {}\r\n".format(
            envelope.mail_from, ", ".join("<" + r + ">" for r in envelope.rcpt_tos))
        with open(name + ".tmp", "wb") as f:
            f.write(head.encode() + envelope.original_content)
        os.replace(name + ".tmp", name)
        return "250 OK"


def main():
    logging.getLogger("mail.log").setLevel(logging.ERROR)
    p = argparse.ArgumentParser(description="loopback SMTP server (aiosmtpd)")
    p.add_argument("--host", default="127.0.0.1")
    p.add_argument("--port", type=int, required=True)
    p.add_argument("--mode", choices=["plain", "tls", "starttls"], default="plain")
    p.add_argument("--user", required=True)
    p.add_argument("--password", required=True)
    p.add_argument("--maildir", required=True)
    p.add_argument("--certdir", default=os.path.expanduser("~/.cache/supervisiontool-smtp"))
    a = p.parse_args()
    os.makedirs(a.maildir, exist_ok=True)

    context = None
    if a.mode != "plain":
        context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
        context.load_cert_chain(*make_cert(a.certdir))
    handler = Handler(a.user, a.password, a.maildir)
    loop = asyncio.new_event_loop()
    asyncio.set_event_loop(loop)

    def factory():
        return SMTP(handler, hostname="localhost", authenticator=handler.authenticator,
                      auth_require_tls=False, loop=loop,
                      tls_context=context if a.mode == "starttls" else None)

    loop.run_until_complete(loop.create_server(factory, a.host, a.port,
                                               ssl=context if a.mode == "tls" else None))
    print("ready", flush=True)
    loop.run_forever()


if __name__ == "__main__":
    main()
