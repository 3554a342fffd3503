#!/bin/sh
# Starts the belt-pack stand-in (beltpack.py) behind a pseudo-terminal linked as DIR/COMn
# (defaults: the current folder and COM3). Mono opens a port name such as "COM3" as a path relative
# to the program's working folder, so DIR must be the folder the program is started in. Further
# arguments go to beltpack.py (no spaces or commas in them). Runs socat in the foreground.
# Usage: start.sh [DIR] [COMn] [beltpack options...]
here=$(cd "$(dirname "$0")" && pwd)
dir=${1:-.}; port=${2:-COM3}
[ $# -gt 0 ] && shift; [ $# -gt 0 ] && shift
cmd="python3 $here/beltpack.py"; [ $# -gt 0 ] && cmd="$cmd $*"
exec socat PTY,link="$(cd "$dir" && pwd)/$port",rawer EXEC:"$cmd"
