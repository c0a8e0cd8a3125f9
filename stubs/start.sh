#!/usr/bin/env bash
# Starts a program of this repository with the stand-ins it needs (build first: see README).
#   stubs/start.sh server           the stand-in server alone (in the background), then returns
#   stubs/start.sh chrome DIR ARGS  only Chromium (below) for the program built in DIR, with ARGS, in the background
#   stubs/start.sh updater          the Updater, from its build folder
#   stubs/start.sh calsarix         Xvfb when there is no display, Chromium with --remote-debugging-port=9222
#                                   (it stands in for the user's Chrome), then CalsaRix under Mono
# UPDATES=DIR gives the server the folder of update files to serve (default: stubs/Server/data/updates).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
state="$root/out/stubs"
mkdir -p "$state"
bash "$root/stubs/setup.sh"

server=$root/stubs/Server/bin/Debug/net10.0/StubServer.dll
if ! (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null; then
  mkdir -p "${UPDATES:=$root/stubs/Server/data/updates}"
  nohup dotnet "$server" --cert "$HOME/.calsarix-stubs/server.pfx" --updates "$UPDATES" > "$state/server.log" 2>&1 &
  echo $! > "$state/server.pid"
  for _ in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null && break; sleep 0.2; done
fi

# Chromium with the debug port, unless one listens there; it saves downloads in the folder that
# downloadPath in the program's settings.txt names (relative: to the program folder).
start_chrome() {
  (exec 3<>/dev/tcp/127.0.0.1/9222) 2>/dev/null && return
  local app=$1 downloads
  shift
  downloads=$(sed -n 's/^downloadPath=//p' "$app/Dosyalar/settings.txt" | tr -d '\r')
  case "$downloads" in /*) ;; *) downloads="$app/$downloads" ;; esac
  rm -rf "$state/chrome-profile"
  mkdir -p "$state/chrome-profile/Default" "$downloads"
  echo "{\"download\": {\"default_directory\": \"$downloads\", \"prompt_for_download\": false}}" > "$state/chrome-profile/Default/Preferences"
  chromium "$@" --remote-debugging-port=9222 --no-sandbox --disable-gpu --no-first-run --ignore-certificate-errors \
    --disable-background-networking --disable-component-update --disable-sync --disable-quic \
    --user-data-dir="$state/chrome-profile" about:blank >/dev/null 2>&1 &
  echo $! > "$state/chrome.pid"
  for _ in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/9222) 2>/dev/null && break; sleep 0.2; done
}

case "${1:-}" in
  server) ;;
  chrome)
    start_chrome "$2" "${@:3}" ;;
  updater)
    cd "$root/Updater/bin/Debug/net10.0" && exec ./Updater ;;
  calsarix)
    app="$root/ElroRa/bin/Debug/net48"
    if [ -z "${DISPLAY:-}" ]; then
      export DISPLAY=:99
      pgrep -x Xvfb >/dev/null || { Xvfb :99 -screen 0 1600x1000x24 >/dev/null 2>&1 & sleep 1; }
    fi
    start_chrome "$app"
    ln -sf /usr/bin/chromedriver "$app/chromedriver.exe"
    export SE_CHROMEDRIVER=/usr/bin/chromedriver MONO_IOMAP=all
    cd "$app" && exec mono CalsaRix.exe ;;
  *) echo "usage: $0 server|updater|calsarix" >&2; exit 2 ;;
esac
