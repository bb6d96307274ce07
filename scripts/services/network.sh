#!/usr/bin/env bash
# Hosts of the network wrappers (FTP upload, HTTP get file, HTTP send form), on 127.0.0.1 only:
#  - FTP: vsftpd on 127.0.0.1:21, test account mitanor / mitanor, home (and upload root) /srv/mitanor-ftp,
#    active and passive mode (passive ports 30000-30050).
#  - HTTP: lighttpd on 127.0.0.1:8088, files from /srv/mitanor-http:
#      /sample.txt                a text file to download
#      /cgi-bin/echo.cgi          answers any GET or POST (urlencoded or multipart) with the method, query
#                                 string, content type and raw body it received, and sets a cookie
#      /private/secret.txt        basic authentication, account mitanor / mitanor
#      /moved/<path>              redirects (302) to /<path>
# Idempotent: installs the Debian packages when missing, rewrites the configuration and test files, and
# starts each server when it is not already listening.
set -euo pipefail

FTP_USER=mitanor
FTP_PASSWORD=mitanor
FTP_HOME=/srv/mitanor-ftp
HTTP_ROOT=/srv/mitanor-http
HTTP_PORT=8088

listening() { (ss -ltn 2>/dev/null || netstat -ltn 2>/dev/null) | grep -q "127.0.0.1:$1 "; }

if ! command -v vsftpd >/dev/null 2>&1 || ! command -v lighttpd >/dev/null 2>&1; then
    export DEBIAN_FRONTEND=noninteractive RUNLEVEL=1
    apt-get install -y -q vsftpd lighttpd >/dev/null || { apt-get update -q >/dev/null && apt-get install -y -q vsftpd lighttpd >/dev/null; }
fi

# ---- FTP ----
if ! id "$FTP_USER" >/dev/null 2>&1; then
    useradd --home-dir "$FTP_HOME" --shell /bin/sh "$FTP_USER"
fi
echo "$FTP_USER:$FTP_PASSWORD" | chpasswd
grep -qx /bin/sh /etc/shells || echo /bin/sh >> /etc/shells
mkdir -p "$FTP_HOME" /var/run/vsftpd/empty
chown "$FTP_USER:" "$FTP_HOME"
cat > /etc/vsftpd-mitanor.conf <<EOF
listen=YES
listen_address=127.0.0.1
listen_port=21
background=YES
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
chroot_local_user=YES
allow_writeable_chroot=YES
port_enable=YES
connect_from_port_20=NO
pasv_enable=YES
pasv_address=127.0.0.1
pasv_min_port=30000
pasv_max_port=30050
seccomp_sandbox=NO
secure_chroot_dir=/var/run/vsftpd/empty
pam_service_name=vsftpd
utf8_filesystem=YES
xferlog_enable=YES
vsftpd_log_file=/var/log/vsftpd-mitanor.log
EOF
if ! listening 21; then
    vsftpd /etc/vsftpd-mitanor.conf
fi

# ---- HTTP ----
mkdir -p "$HTTP_ROOT/cgi-bin" "$HTTP_ROOT/private" /var/log/lighttpd
printf 'Mitanor sample file\nsecond line\n' > "$HTTP_ROOT/sample.txt"
printf 'secret content\n' > "$HTTP_ROOT/private/secret.txt"
cat > "$HTTP_ROOT/cgi-bin/echo.cgi" <<'EOF'
#!/bin/sh
printf 'Content-Type: text/plain\r\nSet-Cookie: echoed=yes; Path=/\r\n\r\n'
printf 'METHOD=%s\nQUERY=%s\nTYPE=%s\nCOOKIE=%s\nAGENT=%s\nBODY=\n' "$REQUEST_METHOD" "$QUERY_STRING" "$CONTENT_TYPE" "$HTTP_COOKIE" "$HTTP_USER_AGENT"
cat
EOF
chmod 755 "$HTTP_ROOT/cgi-bin/echo.cgi"
printf '%s:%s\n' "$FTP_USER" "$FTP_PASSWORD" > /etc/lighttpd/mitanor.users
chmod 640 /etc/lighttpd/mitanor.users
chgrp www-data /etc/lighttpd/mitanor.users
cat > /etc/lighttpd/mitanor.conf <<EOF
server.modules = ("mod_access", "mod_redirect", "mod_auth", "mod_authn_file", "mod_cgi")
server.bind = "127.0.0.1"
server.port = $HTTP_PORT
server.document-root = "$HTTP_ROOT"
server.username = "www-data"
server.groupname = "www-data"
server.pid-file = "/run/lighttpd-mitanor.pid"
server.errorlog = "/var/log/lighttpd/mitanor-error.log"
index-file.names = ("index.html")
mimetype.assign = (".txt" => "text/plain", ".html" => "text/html", "" => "application/octet-stream")
url.redirect = ("^/moved/(.*)$" => "/\$1")
url.redirect-code = 302
\$HTTP["url"] =~ "^/cgi-bin/" { cgi.assign = (".cgi" => "") }
auth.backend = "plain"
auth.backend.plain.userfile = "/etc/lighttpd/mitanor.users"
auth.require = ("/private/" => ("method" => "basic", "realm" => "mitanor", "require" => "valid-user"))
EOF
lighttpd -tt -f /etc/lighttpd/mitanor.conf >/dev/null
if ! listening "$HTTP_PORT"; then
    lighttpd -f /etc/lighttpd/mitanor.conf
fi

for port in 21 "$HTTP_PORT"; do
    for _ in 1 2 3 4 5 6 7 8 9 10; do listening "$port" && break; sleep 0.5; done
    listening "$port" || { echo "network.sh: nothing listens on 127.0.0.1:$port" >&2; exit 1; }
done
