# テスト用のメールサーバー（python3-aiosmtpd）。届いたメールを Maildir に保存します。
#   平文 127.0.0.1:2525、STARTTLS 127.0.0.1:2587、接続時から SSL 127.0.0.1:465
#   AUTH（PLAIN、LOGIN、CRAM-MD5）はユーザー testuser、パスワード testpass のみ通し、
#   STARTTLS と SSL のポートでは AUTH の無い送信を断ります。
# 使い方: python3 mailserver.py <Maildir> <証明書> <秘密鍵>
import hmac
import ssl
import sys
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import SMTP, AuthResult

USER, PASSWORD = b"testuser", b"testpass"


class AuthMailbox(Mailbox):
    async def auth_CRAM__MD5(self, server, args):
        challenge = b"<1896.697170952@notifeventlog.test>"
        response = await server.challenge_auth(challenge)
        if response is None:
            return AuthResult(success=False, handled=False)
        user, _, digest = response.partition(b" ")
        expected = hmac.new(PASSWORD, challenge, "md5").hexdigest().encode()
        return AuthResult(success=user == USER and hmac.compare_digest(digest, expected), handled=False)


def authenticator(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=auth_data.login == USER and auth_data.password == PASSWORD)


class Server(Controller):
    def __init__(self, handler, port, tls=None, smtps=None):
        self.tls, self.auth_required = tls, tls is not None or smtps is not None
        super().__init__(handler, hostname="127.0.0.1", port=port, ssl_context=smtps)

    def factory(self):
        return SMTP(self.handler, authenticator=authenticator, auth_required=self.auth_required,
                    auth_require_tls=False, tls_context=self.tls, require_starttls=False)


def main(maildir, cert, key):
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    # Mono の System.Net.Mail（STARTTLS）は SHA-1 の署名方式しか示さないため、それも受け付ける
    context.set_ciphers("DEFAULT:@SECLEVEL=0")
    handler = AuthMailbox(maildir)
    servers = [Server(handler, 2525), Server(handler, 2587, tls=context), Server(handler, 465, smtps=context)]
    for server in servers:
        server.start()
    print("ready", flush=True)
    threading.Event().wait()


if __name__ == "__main__":
    main(*sys.argv[1:4])
