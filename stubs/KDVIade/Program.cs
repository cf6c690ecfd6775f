// Yer tutucu: ana programın (KDVIade.Exe) yerine duran küçük program, gerçeği bu depoda yok.
// Başladığını ve parametrelerini yanındaki KDVIade.log dosyasına bir satır olarak yazar ve kapanır;
// "bekle" parametresiyle başlatılırsa bir dakika açık kalır (kapatılmayı beklemek için).
using System;
using System.IO;
using System.Threading;

static class Program {
    static void Main(string[] args) {
        var Klasör = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        File.AppendAllText(Path.Combine(Klasör, "KDVIade.log"), "başladı " + string.Join(" ", args) + Environment.NewLine);
        if (Array.IndexOf(args, "bekle") >= 0) Thread.Sleep(60000);
    }
}
