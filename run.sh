#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:8080/PaymentGateway/TestTechView1.aspx until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src
fastcgi-mono-server4 /applications=/:src/ /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p host/ -c nginx.conf
