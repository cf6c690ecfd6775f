#!/usr/bin/env bash
# Derleme, testler ve başlatma için gerekenleri Debian paketlerinden kurar (eksikse).
Paketler="mono-runtime mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth python3"
dpkg -s $Paketler >/dev/null 2>&1 && exit 0
apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $Paketler
