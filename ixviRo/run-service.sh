#!/bin/sh
# Starts the built ixviRo.exe as a service host does here: mono-service with MONO_IOMAP=all, in a working folder
# that holds C:/Windows/Soldavio. Usage: ixviRo/run-service.sh [workdir] [mono-service options, e.g. --no-daemon]
set -e
exe="$(cd "$(dirname "$0")" && pwd)/bin/Debug/net48/ixviRo.exe"
work="$(mkdir -p "${1:-$HOME/ixviRo}" && cd "${1:-$HOME/ixviRo}" && pwd)"; [ $# -gt 0 ] && shift
grep -qw 'db\.example' /etc/hosts || echo '127.0.0.1 db.example' >> /etc/hosts
mkdir -p "$work/C:/Windows/Soldavio" && cd "$work"
# native SQLite opens the backslash path literally, the managed code maps it to C:/Windows/Soldavio: one file
[ -L 'C:\Windows\Soldavio\Database.sqlite' ] || ln -s C:/Windows/Soldavio/Database.sqlite 'C:\Windows\Soldavio\Database.sqlite'
MONO_IOMAP=all exec mono-service -d:"$work" -l:"$work/ixviRo.lock" "$@" "$exe"
