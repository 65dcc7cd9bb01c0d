#!/usr/bin/env bash
# Prepares this machine for the stand-ins (run as root): maps the account service's host names to
# 127.0.0.1, makes a certificate for them that Mono trusts, builds the Windows API stand-in into
# bin/, and makes the registry key that Windows always has and Mono's registry lacks.
set -e
here=$(cd "$(dirname "$0")" && pwd)
grep -q "belnoto.example" /etc/hosts || echo "127.0.0.1 belnoto.example vendor.example cloud.example" >> /etc/hosts
if [ ! -f "$here/.cert/cert.pem" ]; then
  mkdir -p "$here/.cert"
  openssl req -x509 -newkey rsa:2048 -nodes -keyout "$here/.cert/key.pem" -out "$here/.cert/cert.pem" -days 3650 \
    -subj /CN=belnoto.example -addext "subjectAltName=DNS:belnoto.example,DNS:vendor.example,DNS:cloud.example" \
    -addext "basicConstraints=critical,CA:TRUE" 2>/dev/null
fi
cert-sync --quiet "$here/.cert/cert.pem"
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
mkdir -p "$here/../bin"
gcc -shared -fPIC -O2 -o "$here/../bin/libkernel32.so" "$here/winapi.c"
cp "$here/../bin/libkernel32.so" "$here/../bin/libuser32.so"
