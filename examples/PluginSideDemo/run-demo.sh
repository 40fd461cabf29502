#!/usr/bin/env bash
# Runs the plug-in side here with the stand-ins: builds, lays out the two plug-ins as FolderPluginCatalog
# expects (<work>/plugins/<plugin>/ = the plug-in's build output), signs them with sign-plugins.sh, starts the
# stand-ins on 127.0.0.1 (ports as in demo-config.json), runs PluginSideDemo for SECONDS, stops the stand-ins.
# usage: examples/PluginSideDemo/run-demo.sh [SECONDS]   (default 20; needs openssl and osslsigncode)
# Plug-in folders, host logs (logs/) and stand-in output (*.out) stay in WORK (default: a new temp folder).
set -euo pipefail
demo="$(cd "$(dirname "$0")" && pwd)"
cd "$demo/../.."
seconds="${1:-20}" work="${WORK:-$(mktemp -d -t lanvitix-demo-XXXX)}" bin=bin/Debug/net10.0

dotnet build LanviTix.sln -nologo -v q
rm -rf "$work/plugins" && mkdir -p "$work/plugins" "$work/logs"
cp -r "006_LanviTixPluginNmeaPosition/$bin" "$work/plugins/nmeaposition"
cp -r "010_LanviTixPluginShipRoute/$bin" "$work/plugins/shiproute"
pins="$(stubs/Authenticode/sign-plugins.sh "$work/plugins/nmeaposition" "$work/plugins/shiproute" 2>/dev/null)"
subject="$(sed -n 's/^subject=//p' <<<"$pins")" thumbprint="$(sed -n 's/^thumbprint=//p' <<<"$pins")"

pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true' EXIT
feeds="stubs/FeedServers/$bin/LanviTix.Stubs.FeedServers" samples=stubs/FeedServers/samples
"$feeds" nmea --file "$samples/ship.nmea" --port 10110 >"$work/nmea.out" 2>&1 & pids+=($!)
"$feeds" shipdata --file "$samples/ship_data_1.xml" --file "$samples/ship_data_2.xml" --port 8080 >"$work/shipdata.out" 2>&1 & pids+=($!)
"$feeds" crosswind --wind-speed 12 --wind-dir 150 --key demo-key --port 8081 >"$work/crosswind.out" 2>&1 & pids+=($!)
"stubs/NotifyPortal/$bin/LanviTix.Stubs.NotifyPortal" --port 8082 --api-key demo-key >"$work/notify.out" 2>&1 & pids+=($!)
sleep 2

"examples/PluginSideDemo/$bin/PluginSideDemo" --plugins "$work/plugins" --config "$demo/demo-config.json" \
  --subject "$subject" --thumbprint "$thumbprint" --log-dir "$work/logs" --seconds "$seconds"
echo "--- Notify portal kept:"; curl -s http://127.0.0.1:8082/ || true; echo
echo "--- work folder: $work"
