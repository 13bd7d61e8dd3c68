#!/usr/bin/env bash
# Stand-in certificate authority for the runs: makes the CA "CN=SDS Stand-in CA" and a client
# certificate it issued, and makes Mono trust the CA.
#   bash stubs/make-certs.sh [OUTDIR]   (default: bin/ beside this folder)
# OUTDIR gets root.cer (the CA, which the configuration editor offers as trusted root) and
# client.pfx (the client certificate with its key, password "tortario", in the legacy encryption
# that Mono reads). Mono's LocalMachine stores (My, Trust) are created if missing.
set -euo pipefail
out=${1:-$(cd "$(dirname "$0")/.." && pwd)/bin}
mkdir -p "$out"
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
cd "$work"
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=SDS Stand-in CA" \
  -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" \
  -keyout ca.key -out ca.pem 2>/dev/null
openssl req -newkey rsa:2048 -nodes -subj "/CN=TORTARIO Client" -keyout client.key -out client.csr 2>/dev/null
printf 'basicConstraints=CA:FALSE\nkeyUsage=digitalSignature,keyEncipherment\nextendedKeyUsage=clientAuth\n' > ext.cnf
openssl x509 -req -in client.csr -CA ca.pem -CAkey ca.key -set_serial 0x$(openssl rand -hex 8) \
  -days 825 -extfile ext.cnf -out client.pem 2>/dev/null
openssl pkcs12 -export -in client.pem -inkey client.key -passout pass:tortario \
  -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -out "$out/client.pfx"
openssl x509 -in ca.pem -outform der -out "$out/root.cer"
# Mono's native chain validation trusts the CAs in new-certs/Trust under their subject hash.
mkdir -p /usr/share/.mono/new-certs/Trust /usr/share/.mono/certs/My /usr/share/.mono/certs/Trust
rm -f /usr/share/.mono/new-certs/Trust/"$(openssl x509 -subject_hash -noout -in ca.pem)".*
cp ca.pem /usr/share/.mono/new-certs/Trust/"$(openssl x509 -subject_hash -noout -in ca.pem)".0
echo "CA and client certificate written to $out (client.pfx password: tortario)"
