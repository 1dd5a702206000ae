#!/usr/bin/env bash
# Stand-in for the maker's download server https://downloads.vendor.example, from which the periodic
# messages editor (FormMessages, Load > Load from cloud) downloads ReXdesk/DiagnosticMessages.csv.
# Serves the files under files/ over HTTPS on 127.0.0.1:443 until it is stopped, and points the
# machine's own settings at it: an /etc/hosts entry for the host name and a self-signed certificate
# for that name which the machine trusts (update-ca-certificates; its mono-keystore hook puts the
# certificate in Mono's store too). Needs root; the certificate is made once and kept.
set -euo pipefail
HOST=downloads.vendor.example
CERT=/usr/local/share/ca-certificates/ellanor-cloud-standin.crt
KEY=/etc/ssl/private/ellanor-cloud-standin.key
if [ ! -f "$CERT" ] || [ ! -f "$KEY" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=$HOST" -keyout "$KEY" -out "$CERT" \
        -addext "subjectAltName=DNS:$HOST" -addext "basicConstraints=critical,CA:TRUE" 2>/dev/null
    update-ca-certificates >/dev/null
fi
grep -q " $HOST\$" /etc/hosts || echo "127.0.0.1 $HOST" >> /etc/hosts
cd "$(dirname "$0")/files"
exec openssl s_server -accept 127.0.0.1:443 -cert "$CERT" -key "$KEY" -WWW -quiet
