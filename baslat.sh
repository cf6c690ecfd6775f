#!/usr/bin/env bash
# Başlatıcıyı, ana programın ve web sunucusunun stubs/ içindeki yer tutucularıyla çalıştırır.
set -e
cd "$(dirname "$0")"
./kur.sh
dotnet build src -o .calisma/yukle
dotnet build stubs/KDVIade -o .calisma/kdviade
mkdir -p .calisma/sunucu/KDVIade
cp .calisma/kdviade/KDVIade.exe .calisma/sunucu/KDVIade.Exe
(cd .calisma/sunucu && python3 -m zipfile -c KDVIade/KDVIade.Zip KDVIade.Exe)
exec 3< <(python3 stubs/sunucu.py .calisma/sunucu)
read -r Port <&3
YUKLE_URL=http://127.0.0.1:$Port/ MONO_IOMAP=all mono .calisma/yukle/Yukle.exe || true
kill $!
