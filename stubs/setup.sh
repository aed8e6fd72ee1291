#!/usr/bin/env bash
# Sets this machine up for the program and its stand-ins; sourced by run.sh and test.sh, as root, idempotent:
# installs the missing Debian packages, points every name the program fetches at 127.0.0.1 in /etc/hosts,
# makes a local CA and a certificate for the sogou names (Mono trusts the CA through update-ca-certificates),
# and starts stubs/server.py in the background; it stops when the script that sourced this one exits.
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
state=/var/lib/cms-tool-stubs
mkdir -p "$state"

packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-web4.0-cil libgdiplus ca-certificates-mono
  xvfb xauth fonts-wqy-zenhei openssl gcc python3"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null || return 1
fi

names="www.baidu.com m.baidu.com news.baidu.com zhidao.baidu.com www.google.com.hk www.sogou.com wap.sogou.com
  www.so.com m.so.com cn.bing.com www.haosou.com s.1688.com $(sed -n 's|^@ https\?://\([^/]*\)/.*|\1|p' "$stubs/corpus.txt" | sort -u)"
for name in $names; do
  grep -qE "^127\.0\.0\.1[[:space:]]+$name([[:space:]]|$)" /etc/hosts || echo "127.0.0.1 $name" >> /etc/hosts
done

if [ ! -s "$state/server.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=CMS_Tool stand-in CA" \
    -keyout "$state/ca.key" -out "$state/ca.crt" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj "/CN=www.sogou.com" -keyout "$state/server.key" -out "$state/server.csr" 2>/dev/null
  printf 'subjectAltName=DNS:www.sogou.com,DNS:wap.sogou.com\n' > "$state/san.ext"
  openssl x509 -req -in "$state/server.csr" -CA "$state/ca.crt" -CAkey "$state/ca.key" -CAcreateserial -days 3650 \
    -extfile "$state/san.ext" -out "$state/server.crt" 2>/dev/null
fi
if ! cmp -s "$state/ca.crt" /usr/local/share/ca-certificates/cms-tool-stub-ca.crt; then
  cp "$state/ca.crt" /usr/local/share/ca-certificates/cms-tool-stub-ca.crt
  update-ca-certificates >/dev/null 2>&1
fi

[ -s "$state/server.pid" ] && kill "$(cat "$state/server.pid")" 2>/dev/null && sleep 1
python3 "$stubs/server.py" "$state/server.crt" "$state/server.key" 2>> "$state/server.log" &
stub_server=$!
echo $stub_server > "$state/server.pid"
trap "kill $stub_server 2>/dev/null" EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/80) 2>/dev/null && break; sleep 0.2; done
