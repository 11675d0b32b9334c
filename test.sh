#!/bin/sh -e
dotnet build
exe="mono bin/Debug/net48/Program.exe"
timeout 10 $exe --quit
check() {
  $exe $1 & pid=$!
  sleep 10
  state=$(xwininfo -name Program || true)
  kill $pid
  echo "$state" | grep -q $2
}
check "" IsViewable
check --tray IsUnMapped
echo "3 passed, 0 failed"
