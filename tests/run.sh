#!/usr/bin/env bash
# テストの実行: 必要なパッケージを入れてビルドし、Xvfb とループバックのメールサーバー（mailserver.py）を起動してテストします。
set -euo pipefail
cd "$(dirname "$0")/.."

apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb python3-aiosmtpd openssl fonts-ipafont-gothic

work=$(mktemp -d)
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; rm -rf "$work"' EXIT

mkdir -p "$work/eventlog/Application"  # Windows と同じく Application ログは始めからある
openssl req -x509 -newkey rsa:2048 -nodes -keyout "$work/key.pem" -out "$work/cert.pem" -days 1 -subj /CN=127.0.0.1 2>/dev/null
# メールサーバーの証明書を Mono の証明書ストア（このテスト用の XDG_CONFIG_HOME の下）で信頼させる
export XDG_CONFIG_HOME="$work/config"
cert-sync --user "$work/cert.pem" >/dev/null
Xvfb -displayfd 3 -screen 0 1024x768x24 3>"$work/display" 2>/dev/null & pids+=($!)
/usr/bin/python3 tests/mailserver.py "$work/mail" "$work/cert.pem" "$work/key.pem" >"$work/mailserver.log" 2>&1 & pids+=($!)
for _ in $(seq 100); do
  [ -s "$work/display" ] && grep -q ready "$work/mailserver.log" && break
  sleep 0.1
done

export DISPLAY=":$(cat "$work/display")" MONO_IOMAP=all MONO_EVENTLOG_TYPE="local:$work/eventlog" TEST_MAILDIR="$work/mail"
dotnet test NotifEventLog.slnx
