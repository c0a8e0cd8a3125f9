#!/usr/bin/env bash
# Points the stand-in services' names at this machine and makes a test certificate for them, trusted by
# the system store (.NET, curl) and by Mono. Shared by .ci/run, the tests and the start commands.
# The certificate is kept in ~/.calsarix-stubs, one for every checkout on the machine. Safe to run more than once.
set -euo pipefail
state="$HOME/.calsarix-stubs"
names="updates.example userportal.example app.inspection-portal.example app.inspection.example reports.example"
mkdir -p "$state"

for name in $names; do
  grep -qE "^127\.0\.0\.1[[:space:]]+$name\$" /etc/hosts || echo "127.0.0.1 $name" >> /etc/hosts
done

if [ ! -f "$state/server.pfx" ]; then
  cd "$state"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=CalsaRix stand-in CA" \
    -keyout ca.key -out ca.crt 2>/dev/null
  san=$(for n in $names; do printf 'DNS:%s,' "$n"; done)
  openssl req -newkey rsa:2048 -nodes -subj "/CN=updates.example" -keyout server.key -out server.csr 2>/dev/null
  printf 'subjectAltName=%sIP:127.0.0.1\nextendedKeyUsage=serverAuth\n' "$san" > server.ext
  openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 \
    -extfile server.ext -out server.crt 2>/dev/null
  openssl pkcs12 -export -out server.pfx -inkey server.key -in server.crt -passout pass: 2>/dev/null
fi

if ! cmp -s "$state/ca.crt" /usr/local/share/ca-certificates/calsarix-stubs.crt; then
  cp "$state/ca.crt" /usr/local/share/ca-certificates/calsarix-stubs.crt
  update-ca-certificates >/dev/null 2>&1
  command -v cert-sync >/dev/null && cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1 || true
fi
