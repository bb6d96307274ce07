#!/usr/bin/python3
# The SMTP host of the mail wrappers (052 frmSMTP): Debian's aiosmtpd (python3-aiosmtpd) listening on
# 127.0.0.1, delivering every message it accepts into a Maildir, so that a test or a user can read it
# back. It offers AUTH PLAIN/LOGIN for one account and refuses any other login.
# Usage: mail-smtpd.py PORT MAILDIR LOGIN PASSWORD
import mailbox
import sys
import time

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult, LoginPassword


class MaildirHandler:
    def __init__(self, path):
        self.maildir = mailbox.Maildir(path, create=True)

    async def handle_DATA(self, server, session, envelope):
        message = mailbox.MaildirMessage(envelope.original_content)
        # The envelope recipients, Bcc included, as a receiving MTA records them.
        message["X-Envelope-To"] = ", ".join(envelope.rcpt_tos)
        self.maildir.add(message)
        return "250 Message accepted for delivery"


class Authenticator:
    def __init__(self, login, password):
        self.login = login.encode()
        self.password = password.encode()

    def __call__(self, server, session, envelope, mechanism, auth_data):
        ok = isinstance(auth_data, LoginPassword) and auth_data.login == self.login \
            and auth_data.password == self.password
        return AuthResult(success=ok, handled=False)


def main():
    port, path, login, password = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
    controller = Controller(MaildirHandler(path), hostname="127.0.0.1", port=port,
                            authenticator=Authenticator(login, password),
                            auth_require_tls=False, auth_required=False)
    controller.start()
    try:
        while True:
            time.sleep(3600)
    finally:
        controller.stop()


if __name__ == "__main__":
    main()
