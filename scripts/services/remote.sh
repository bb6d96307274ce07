#!/usr/bin/env bash
# Hosts of the remote command wrappers (rlogin, SSH), on 127.0.0.1 only:
#  - SSH: Debian's OpenSSH server on 127.0.0.1:22 (its own configuration /etc/ssh/sshd_mitanor_config),
#    password and public key logins.
#  - rlogin: Debian's rsh-redone in.rlogind on 127.0.0.1:513, started by openbsd-inetd with its own
#    configuration /etc/inetd-mitanor.conf (no .rhosts: the server asks for the password).
#  - Test account mitremote / mitremote, login shell /bin/sh with the prompt "mitremote$ ", home
#    /srv/mitanor-remote. Its key pair (ed25519, passphrase "mitanor-passphrase") is
#    /srv/mitanor-remote-keys/id_ed25519, the public half in the account's authorized_keys.
# Idempotent: installs the Debian packages when missing, rewrites the configuration and starts each
# server when nothing listens on its port yet.
set -euo pipefail

REMOTE_USER=mitremote
REMOTE_PASSWORD=mitremote
REMOTE_HOME=/srv/mitanor-remote
KEY_DIR=/srv/mitanor-remote-keys
KEY_PASSPHRASE=mitanor-passphrase

listening() { (ss -ltn 2>/dev/null || netstat -ltn 2>/dev/null) | grep -q "127.0.0.1:$1 "; }

if [ ! -x /usr/sbin/sshd ] || [ ! -x /usr/sbin/in.rlogind ] || [ ! -x /usr/sbin/inetd ]; then
    export DEBIAN_FRONTEND=noninteractive RUNLEVEL=1
    packages="openssh-server rsh-redone-server openbsd-inetd"
    apt-get install -y -q $packages >/dev/null || { apt-get update -q >/dev/null && apt-get install -y -q $packages >/dev/null; }
fi

# ---- test account ----
if ! id "$REMOTE_USER" >/dev/null 2>&1; then
    useradd --home-dir "$REMOTE_HOME" --create-home --shell /bin/sh "$REMOTE_USER"
fi
echo "$REMOTE_USER:$REMOTE_PASSWORD" | chpasswd
mkdir -p "$REMOTE_HOME/.ssh" "$KEY_DIR"
printf 'PS1="%s$ "\nexport PS1\n' "$REMOTE_USER" > "$REMOTE_HOME/.profile"
if [ ! -f "$KEY_DIR/id_ed25519" ]; then
    ssh-keygen -q -t ed25519 -N "$KEY_PASSPHRASE" -C "$REMOTE_USER@mitanor" -f "$KEY_DIR/id_ed25519"
fi
cp "$KEY_DIR/id_ed25519.pub" "$REMOTE_HOME/.ssh/authorized_keys"
chmod 700 "$REMOTE_HOME/.ssh"
chmod 600 "$REMOTE_HOME/.ssh/authorized_keys"
chown -R "$REMOTE_USER:" "$REMOTE_HOME"

# ---- SSH ----
[ -f /etc/ssh/ssh_host_ed25519_key ] || ssh-keygen -A
mkdir -p /run/sshd
chmod 755 /run/sshd
cat > /etc/ssh/sshd_mitanor_config <<EOF
ListenAddress 127.0.0.1
Port 22
HostKey /etc/ssh/ssh_host_ed25519_key
HostKey /etc/ssh/ssh_host_rsa_key
HostKey /etc/ssh/ssh_host_ecdsa_key
PidFile /run/sshd-mitanor.pid
UsePAM yes
PasswordAuthentication yes
KbdInteractiveAuthentication no
PubkeyAuthentication yes
# The SSH wrapper offers Triple DES among its encryptions; OpenSSH keeps it off by default.
Ciphers +3des-cbc
PermitRootLogin no
AllowUsers $REMOTE_USER
PrintMotd no
Subsystem sftp /usr/lib/openssh/sftp-server
EOF
/usr/sbin/sshd -t -f /etc/ssh/sshd_mitanor_config
if ! listening 22; then
    /usr/sbin/sshd -f /etc/ssh/sshd_mitanor_config
fi

# ---- rlogin ----
cat > /etc/inetd-mitanor.conf <<EOF
127.0.0.1:login stream tcp nowait root /usr/sbin/in.rlogind in.rlogind
EOF
if ! listening 513; then
    /usr/sbin/inetd /etc/inetd-mitanor.conf
fi

for port in 22 513; do
    for _ in 1 2 3 4 5 6 7 8 9 10; do listening "$port" && break; sleep 0.5; done
    listening "$port" || { echo "remote.sh: nothing listens on 127.0.0.1:$port" >&2; exit 1; }
done
