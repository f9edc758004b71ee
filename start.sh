#!/usr/bin/env bash
# Builds and starts the service with its stand-ins from stubs/, on the ports that src/App.config names:
# ProtegrityServer (the Protegrity server, REST primary and secondary, and SOAP), SqlServer (SQL Server, rows kept
# in logs/FACT_TokenRequestTracking.rows); the GLRSACrypto stand-in is built beside the program. Ctrl+C stops all.
set -e
cd "$(dirname "$0")"
dotnet build tests/VelteLix.Tests -nologo -v q
port() { sed -n "s/.*$1.*127\.0\.0\.1[:,]\([0-9]*\).*/\1/p" src/App.config; }
mkdir -p logs
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap 'exit 130' INT TERM
mono stubs/ProtegrityServer/bin/Debug/net48/ProtegrityServer.exe "$(port ProtegrityBaseAddressForREST)" "$(port ProtegritySecondaryAddressForREST)" &
mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe "$(port 'name="PaymentSystem"')" logs/FACT_TokenRequestTracking.rows &
mono src/bin/Debug/net48/VelteLix.exe &
wait $!
