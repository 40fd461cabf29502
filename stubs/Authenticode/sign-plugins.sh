#!/usr/bin/env bash
# Stand-in for the vendor's code-signing step, for running the plug-ins here (Linux):
# makes a self-signed code-signing certificate once (openssl, EKU codeSigning), Authenticode-signs
# every .dll/.exe under the given folders in place (osslsigncode; an earlier signature is replaced),
# and prints the certificate's subject, spelt as .NET's X509Certificate2.Subject, and its SHA-1
# thumbprint, for pinning in PluginTrustAnchors.
#
# usage: sign-plugins.sh [--cert-dir DIR] [PLUGIN_DIR...]   (no folder: only make/print the certificate)
#   DIR (key.pem, cert.pem) defaults to ${XDG_CACHE_HOME:-$HOME/.cache}/lanvitix-plugin-signing;
#   keep it out of the repository. Needs openssl and osslsigncode (apt-get install osslsigncode).
# output (stdout): subject=...  and  thumbprint=...
set -euo pipefail

cert_dir="${XDG_CACHE_HOME:-$HOME/.cache}/lanvitix-plugin-signing"
if [[ "${1:-}" == "--cert-dir" ]]; then cert_dir="$2"; shift 2; fi
for dir in "$@"; do [[ -d "$dir" ]] || { echo "not a folder: $dir" >&2; exit 2; }; done

key="$cert_dir/key.pem" cert="$cert_dir/cert.pem"
if [[ ! -f "$key" || ! -f "$cert" ]]; then
  mkdir -p "$cert_dir"
  (umask 077; openssl genpkey -quiet -algorithm RSA -pkeyopt rsa_keygen_bits:3072 -out "$key")
  openssl req -x509 -key "$key" -sha256 -days 3650 -out "$cert" \
    -subj "/O=LanviTix example/CN=LanviTix plug-in signing (local)" \
    -addext "basicConstraints=critical,CA:FALSE" -addext "keyUsage=critical,digitalSignature" \
    -addext "extendedKeyUsage=codeSigning"
  echo "made signing certificate $cert" >&2
fi

while IFS= read -r -d '' file; do
  osslsigncode sign -certs "$cert" -key "$key" -h sha256 -in "$file" -out "$file.signing" >/dev/null
  mv -f "$file.signing" "$file"
  echo "signed $file" >&2
done < <([[ $# -eq 0 ]] || find "$@" -type f \( -iname '*.dll' -o -iname '*.exe' \) -print0)

# .NET lists the subject's parts last-first, separated by ", ".
echo "subject=$(openssl x509 -in "$cert" -noout -subject -nameopt utf8,sep_comma_plus_space,dn_rev | sed 's/^subject=//')"
echo "thumbprint=$(openssl x509 -in "$cert" -noout -fingerprint -sha1 | sed 's/^.*=//; s/://g')"
