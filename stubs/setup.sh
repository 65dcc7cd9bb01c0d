#!/usr/bin/env bash
# Prepares this machine for the stand-ins (run as root): maps the account service's host names to
# 127.0.0.1, makes a certificate for them that Mono trusts, builds the Windows API stand-in into
# bin/, and makes the registry key that Windows always has and Mono's registry lacks.
set -e
here=$(cd "$(dirname "$0")" && pwd)
grep -q "belnoto.example" /etc/hosts || echo "127.0.0.1 belnoto.example vendor.example cloud.example" >> /etc/hosts
# One certificate a machine, kept outside the work tree, so that every clone's service uses the one
# that Mono trusts. cert-sync makes the store hold exactly the bundle: the system's CAs and it.
cert_dir=~/.belnoto-stand-in
if [ ! -f "$cert_dir/cert.pem" ]; then
  mkdir -p "$cert_dir"
  openssl req -x509 -newkey rsa:2048 -nodes -keyout "$cert_dir/key.pem" -out "$cert_dir/cert.pem" -days 3650 \
    -subj /CN=belnoto.example -addext "subjectAltName=DNS:belnoto.example,DNS:vendor.example,DNS:cloud.example" \
    -addext "basicConstraints=critical,CA:TRUE" 2>/dev/null
fi
cat /etc/ssl/certs/ca-certificates.crt "$cert_dir/cert.pem" > "$cert_dir/bundle.pem"
cert-sync --quiet "$cert_dir/bundle.pem"
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
mkdir -p "$here/../bin"
gcc -shared -fPIC -O2 -o "$here/../bin/libkernel32.so" "$here/winapi.c"
cp "$here/../bin/libkernel32.so" "$here/../bin/libuser32.so"
