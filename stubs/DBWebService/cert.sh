#!/usr/bin/env bash
# Gives the DBWebService stand-in an HTTPS certificate for 127.0.0.1 on PORT (default 8731): Mono's HttpListener
# reads it from ~/.config/.mono/httplistener/PORT.cer and PORT.pvk. One certificate serves every port: the first
# call makes it here, self-signed, and cert-sync adds it to this user's Mono trust store, so that the client
# accepts it; a call for another port copies that pair and trusts nothing more. Kept once it is there.
set -eu
port=${1:-8731}
dir=${XDG_CONFIG_HOME:-$HOME/.config}/.mono/httplistener
[ -f "$dir/$port.cer" ] && [ -f "$dir/$port.pvk" ] && exit 0
mkdir -p "$dir"
for cer in "$dir"/*.cer; do
  [ -f "$cer" ] && [ -f "${cer%.cer}.pvk" ] || continue
  cp "${cer%.cer}.pvk" "$dir/$port.pvk"
  cp "$cer" "$dir/$port.cer"
  exit 0
done
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 \
  -keyout "$tmp/key.pem" -out "$tmp/cert.pem" 2>/dev/null
openssl rsa -in "$tmp/key.pem" -outform PVK -pvk-none -out "$dir/$port.pvk" 2>/dev/null
cert-sync --user "$tmp/cert.pem" >/dev/null
openssl x509 -in "$tmp/cert.pem" -outform DER -out "$dir/$port.cer"
