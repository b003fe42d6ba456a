#!/usr/bin/env bash
# Stand-in for the USB serial adapters and the DMX512 receiver modules behind them, and the way to
# start the program or its tests on them. It builds the LD_PRELOAD library stubs/serial/ttyshim.c,
# keeps the registry in a fresh folder (MONO_REGISTRY_PATH) and, where there is no display, runs
# under xvfb-run.
#   bash stubs/run.sh [--old-firmware]  a pty pair (socat) and a module (stubs/module) for COM3 and
#                                       COM10, then the program in the folder of the COMn links
#   bash stubs/run.sh test              the tests, which start their own lines and modules
set -u
top=$(cd "$(dirname "$0")/.." && pwd)
run=$(mktemp -d)
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; rm -rf "$run"' EXIT
gcc -shared -fPIC -O2 -o "$run/ttyshim.so" "$top/stubs/serial/ttyshim.c" -ldl || exit 1
export MONO_REGISTRY_PATH="$run/registry"
x=()
[ -n "${DISPLAY:-}" ] || x=(xvfb-run -a -s "-screen 0 1024x768x24")
if [ "${1:-}" = test ]; then
  export TMPDIR="$run"
  "${x[@]}" env LD_PRELOAD="$run/ttyshim.so" dotnet test "$top/tests" "${@:2}"
  exit
fi
dotnet build "$top/stubs/module" -v q -nologo || exit 1
cd "$run"
for port in COM3 COM10; do
  socat pty,raw,echo=0,link=$port pty,raw,echo=0,link=$port.module & pids+=($!)
  for i in $(seq 50); do [ -e $port.module ] && break; sleep 0.1; done
  mono "$top/stubs/module/bin/Debug/net48/DmxrModule.exe" $port.module $port "$@" > >(sed -u "s/^/$port: /") & pids+=($!)
done
for port in COM3 COM10; do
  for i in $(seq 100); do grep -rqs ">$port<" registry && break; sleep 0.1; done
done
"${x[@]}" env LD_PRELOAD="$run/ttyshim.so" mono "$top/bin/Debug/net48/CNV_DMXRTool.exe"
