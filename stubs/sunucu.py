"""Yer tutucu: şirketin web sunucusunun yerine duran küçük sunucu, gerçeği burada yok.
Yalnız 127.0.0.1'e bağlanır. bilgi.aspx?t=Ip soranın adresini (sunucunun gördüğü gibi) döndürür,
assets/program/ altındakileri verilen klasörden Content-Length ile dosya olarak sunar.
Kullanım: python3 sunucu.py KLASÖR; boş bir port alır ve onu ilk satıra yazar."""
import functools, http.server, sys, urllib.parse


class İşleyici(http.server.SimpleHTTPRequestHandler):
    def do_GET(self):
        yol = urllib.parse.urlsplit(self.path)
        if yol.path == "/bilgi.aspx" and urllib.parse.parse_qs(yol.query).get("t") == ["Ip"]:
            cevap = self.client_address[0].encode()
            self.send_response(200)
            self.send_header("Content-Type", "text/plain")
            self.send_header("Content-Length", str(len(cevap)))
            self.end_headers()
            self.wfile.write(cevap)
        elif yol.path.startswith("/assets/program/"):
            self.path = self.path[len("/assets/program"):]
            super().do_GET()
        else:
            self.send_error(404)


sunucu = http.server.ThreadingHTTPServer(
    ("127.0.0.1", 0),
    functools.partial(İşleyici, directory=sys.argv[1]))
print(sunucu.server_address[1], flush=True)
sunucu.serve_forever()
