#!/usr/bin/env bash
# Starts the program with its stand-ins: the stand-in server (if it is not already serving on
# 127.0.0.1:8731; it keeps serving after the program ends, so several users can sign in in turn)
# and iexplore.exe on PATH.
set -e
cd "$(dirname "$0")/.."
dotnet build RenmeTix.WorkBench.sln -v q -nologo
if ! (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null; then
    mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe 8731 &
    for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null && break; sleep 0.2; done
fi
PATH="$PWD/stubs:$PATH" mono RenmeTix.WorkBench/bin/Debug/net48/RenmeTix.WorkBench.exe
