#!/usr/bin/env bash
# Hosts of the mail wrappers, on 127.0.0.1, for the one account mitanor/mitanor whose mailbox is the
# Maildir /var/lib/mitanor-mail/Maildir (new/ holds one file per message not yet read):
# - SMTP on port 2525 (052 frmSMTP): Debian's python3-aiosmtpd, run by scripts/services/mail-smtpd.py,
#   with AUTH PLAIN/LOGIN, delivering every message it accepts into that Maildir;
# - POP3 on port 1110 and IMAP on port 1143 (bases 038, 006, 036): Debian's Dovecot serving that
#   Maildir, plain-text logins, no SSL.
# Idempotent: installs the packages when missing and starts each server when nothing listens on its
# port yet.
set -euo pipefail
SMTP_PORT=2525
POP3_PORT=1110
IMAP_PORT=1143
ROOT=/var/lib/mitanor-mail
LOGIN=mitanor
PASSWORD=mitanor
here="$(cd "$(dirname "$0")" && pwd)"

missing=""
/usr/bin/python3 -c "import aiosmtpd" >/dev/null 2>&1 || missing="$missing python3-aiosmtpd"
[ -x /usr/sbin/dovecot ] && [ -e /usr/lib/dovecot/pop3 ] && [ -e /usr/lib/dovecot/imap ] || missing="$missing dovecot-pop3d dovecot-imapd"
if [ -n "$missing" ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get install -y -q $missing >/dev/null || { apt-get update -q >/dev/null && apt-get install -y -q $missing >/dev/null; }
fi

listening() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
wait_for() { # port name log
    for _ in $(seq 1 50); do listening "$1" && return 0; sleep 0.2; done
    echo "mail.sh: the $2 server did not start" >&2; cat "$3" >&2 || true; exit 1
}

mkdir -p "$ROOT/Maildir/new" "$ROOT/Maildir/cur" "$ROOT/Maildir/tmp"
chown -R mail:mail "$ROOT/Maildir"

if ! listening $SMTP_PORT; then
    setsid nohup runuser -u mail -- /usr/bin/python3 "$here/mail-smtpd.py" "$SMTP_PORT" "$ROOT/Maildir" "$LOGIN" "$PASSWORD" \
        >/var/log/mitanor-smtpd.log 2>&1 < /dev/null &
    wait_for $SMTP_PORT SMTP /var/log/mitanor-smtpd.log
fi

if ! listening $POP3_PORT || ! listening $IMAP_PORT; then
    echo "$LOGIN:{PLAIN}$PASSWORD" > "$ROOT/users"
    chmod 640 "$ROOT/users"; chown root:dovecot "$ROOT/users"
    cat > "$ROOT/dovecot.conf" <<CONF
protocols = pop3 imap
listen = 127.0.0.1
base_dir = /run/mitanor-dovecot
log_path = /var/log/mitanor-dovecot.log
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
first_valid_uid = 8
mail_location = maildir:$ROOT/Maildir
passdb {
  driver = passwd-file
  args = scheme=PLAIN username_format=%u $ROOT/users
}
userdb {
  driver = static
  args = uid=mail gid=mail home=$ROOT
}
service pop3-login {
  inet_listener pop3 {
    port = $POP3_PORT
  }
}
service imap-login {
  inet_listener imap {
    port = $IMAP_PORT
  }
}
CONF
    /usr/sbin/dovecot -c "$ROOT/dovecot.conf"
    wait_for $POP3_PORT POP3 /var/log/mitanor-dovecot.log
    wait_for $IMAP_PORT IMAP /var/log/mitanor-dovecot.log
fi
