using System.IO;
using ICSharpCode.SharpZipLib.Zip;

static class Zip {
    /// <summary>Zip dosyasındaki, hedef dosyayla aynı adlı kaydı hedef dosyaya açar. Şifre "" ise şifresizdir.</summary>
    public static void ZipiAç(string ZipDosya, string HedefDosya, string Şifre) {
        using (var z = new ZipFile(ZipDosya)) {
            z.Password = Şifre;
            using (var Giriş = z.GetInputStream(z.GetEntry(Path.GetFileName(HedefDosya))))
            using (var Çıkış = File.Create(HedefDosya)) Giriş.CopyTo(Çıkış);
        }
    }
}
