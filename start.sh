#!/usr/bin/env bash
# Sets up and builds everything, starts the SMS gateway stand-in in the background and the service
# in the foreground at http://localhost:8080/VELNELINService.svc
set -e
cd "$(dirname "$0")"
bash setup.sh
dotnet build src
dotnet build stubs/SmsGateway
mono stubs/SmsGateway/bin/Debug/net48/SmsGateway.exe &
trap "kill $!" EXIT
mono src/bin/Debug/net48/TORDENO.exe
