#!/usr/bin/env bash
# Gives the DBWebService stand-in an HTTPS certificate for 127.0.0.1 on PORT (default 8731), made here and
# self-signed: Mono's HttpListener reads it from ~/.config/.mono/httplistener/PORT.cer and PORT.pvk, and
# cert-sync adds it to this user's Mono trust store, so that the client accepts it. Kept once it is there.
set -eu
port=${1:-8731}
dir=${XDG_CONFIG_HOME:-$HOME/.config}/.mono/httplistener
[ -f "$dir/$port.cer" ] && [ -f "$dir/$port.pvk" ] && exit 0
mkdir -p "$dir"
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 \
  -keyout "$tmp/key.pem" -out "$tmp/cert.pem" 2>/dev/null
openssl rsa -in "$tmp/key.pem" -outform PVK -pvk-none -out "$dir/$port.pvk" 2>/dev/null
cert-sync --user "$tmp/cert.pem" >/dev/null
openssl x509 -in "$tmp/cert.pem" -outform DER -out "$dir/$port.cer"
