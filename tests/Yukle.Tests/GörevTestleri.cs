/*
 * xUnit tests for the launcher. Each test either opens FrmBaşla inside the test process through Aç
 * or runs Yukle.exe as a child process through Çalıştır. Every run gets a fresh XDG_CONFIG_HOME
 * temp folder, so installed files land under Bin(Xdg). Outcomes are checked through the files left
 * there, through the KDVIade.log line written by the started program, and through the text of the
 * warning box that appears.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

// Başlatıcı kendi adındaki bütün süreçleri kapatır: testler sırayla koşar.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GörevTestleri {
    static readonly string Klasör = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// Port 1 on the loopback address is expected to refuse connections, which makes it the offline
    /// address unless a test starts its own server.
    /// </summary>
    static readonly string Kapalı = "http://127.0.0.1:1/";

    /// <summary>
    /// The static constructor sets the variable before any form opens in this process, so
    /// in-process runs default to offline.
    /// </summary>
    static GörevTestleri() { Environment.SetEnvironmentVariable("YUKLE_URL", Kapalı); }

    static string YeniKlasör() {
        // A new GUID folder per call keeps tests from sharing installed files or logs.
        var Yeni = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(Yeni);
        return Yeni;
    }

    static string Bin(string Xdg) { return Path.Combine(Xdg, "OrnekBilisim", "KDVIade", "Bin"); }

    static void Bekle(Func<bool> Koşul) {
        // Polls up to 200 times at 100 ms, about 20 s, then asserts the condition once more so the
        // final state decides.
        for (var i = 0; i < 200 && !Koşul(); i++) Thread.Sleep(100);
        Assert.True(Koşul());
    }

    // Formu bu süreçte açar; çıkan uyarının metnini okuyup kapatır. Yirmi saniyede uyarı çıkmazsa formu kapatır.
    static string Aç(string Xdg, Action<FrmBaşla> Yüklenince = null) {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Xdg);
        string Uyarı = null;
        var Form = new FrmBaşla();
        // The hook runs on Load, after the form has created its controls.
        if (Yüklenince != null) Form.Load += (s, e) => Yüklenince(Form);
        var Zamanlayıcı = new System.Windows.Forms.Timer { Interval = 100 };
        var Sayı = 0;
        Zamanlayıcı.Tick += (s, e) => {
            // After 200 ticks of 100 ms (20 s) the form is closed even if no warning has appeared.
            if (++Sayı == 200) Form.Close();
            var Kutu = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Dikkat");
            if (Kutu == null) return;
            // The message text is read by reflection from the non-public field msgbox_text of the
            // dialog form.
            Uyarı = (string)Kutu.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Kutu);
            Kutu.Close();
        };
        Zamanlayıcı.Start();
        // Run blocks until the form closes; the timer ticks on this same UI thread meanwhile.
        Application.Run(Form);
        Zamanlayıcı.Dispose();
        return Uyarı;
    }

    // Yukle.exe'yi kendi süreci olarak çalıştırır ve bitmesini bekler.
    static void Çalıştır(string Xdg, string Url, string Parametre = "") {
        // UseShellExecute must be false for the EnvironmentVariables set below to apply to the
        // child process.
        var Bilgi = new ProcessStartInfo(Path.Combine(Klasör, "Yukle.exe"), Parametre) { UseShellExecute = false };
        Bilgi.EnvironmentVariables["XDG_CONFIG_HOME"] = Xdg;
        Bilgi.EnvironmentVariables["YUKLE_URL"] = Url;
        // Fails the test if Yukle.exe has not exited within 60 s.
        using (var p = Process.Start(Bilgi)) Assert.True(p.WaitForExit(60000));
    }

    static string Kayıt(string Bin) {
        var Dosya = Path.Combine(Bin, "KDVIade.log");
        return File.Exists(Dosya) ? File.ReadAllText(Dosya) : "";
    }

    [Fact]
    public void Başlangıç_AçılışFormunuSimgesi_Logosu_VeYazılarıylaGösterir() {
        string Görülen = null;
        Aç(YeniKlasör(), f => Görülen = f.Visible + " " + f.Icon.Size + " " + ((PictureBox)f.Controls["Pic_Logo"]).Image.Size + " " + f.Controls["Lbl_Başla"].Text);
        Assert.Equal("True {Width=16, Height=16} {Width=100, Height=27} KDV İade Otomasyon Programını", Görülen);
    }

    [Fact]
    public void Kütüphane_YazılamazsaUyarırVeKapanır() {
        var Xdg = YeniKlasör();
        Directory.CreateDirectory(Path.GetDirectoryName(Bin(Xdg)));
        // A file placed where the Bin folder should go makes creating that folder fail.
        File.WriteAllText(Bin(Xdg), "klasörün yerinde dosya");
        Assert.StartsWith("Bu bilgisayarda bir engel olabilir!", Aç(Xdg));
    }

    [Fact]
    public void ÇevrimDışı_YedekYoksaUyarırVeKütüphaneyiYazar() {
        var Xdg = YeniKlasör();
        Assert.StartsWith("İnternet bağlantınızda bir sorun var!", Aç(Xdg));
        // Even offline, the embedded itextsharp resource is written byte for byte.
        Assert.Equal(Yukle.Properties.Resources.itextsharp, File.ReadAllBytes(Path.Combine(Bin(Xdg), "itextsharp.dll")));
        Assert.False(File.Exists(Path.Combine(Bin(Xdg), "KDVIade.Exe")));
    }

    [Fact]
    public void ÇevrimİçiGüncelleme_PaketiİndiripKurarVeYenisiniAlır() {
        var Paket = Path.Combine(YeniKlasör(), "KDVIade");
        Directory.CreateDirectory(Paket);
        // sunucu.py serves the folder that contains KDVIade, and it prints its port as the first
        // line of output.
        var Sunucu = Process.Start(new ProcessStartInfo("python3", "sunucu.py " + Path.GetDirectoryName(Paket)) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Klasör });
        try {
            var Url = "http://127.0.0.1:" + Sunucu.StandardOutput.ReadLine() + "/";
            var Program = File.ReadAllBytes(Path.Combine(Klasör, "KDVIade.exe"));
            var Xdg = YeniKlasör();
            // The second version is padded with 512 zero bytes, so the installed file can only
            // match it if the update replaced the first.
            foreach (var Sürüm in new[] { Program, Program.Concat(new byte[512]).ToArray() }) {
                var Kaynak = YeniKlasör();
                File.WriteAllBytes(Path.Combine(Kaynak, "KDVIade.Exe"), Sürüm);
                new FastZip().CreateZip(Path.Combine(Paket, "KDVIade.Zip"), Kaynak, false, null);
                // Removing the log lets Bekle see only the line written by this run.
                File.Delete(Path.Combine(Bin(Xdg), "KDVIade.log"));
                Çalıştır(Xdg, Url);
                Bekle(() => Kayıt(Bin(Xdg)) == "başladı ~atc~" + Environment.NewLine);
                Assert.Equal(Sürüm, File.ReadAllBytes(Path.Combine(Bin(Xdg), "KDVIade.Exe")));
                // After installation the Hlp copy holds the same bytes as the program.
                Assert.Equal(Sürüm, File.ReadAllBytes(Path.Combine(Bin(Xdg), "KDVIade.Hlp")));
                Assert.False(Directory.Exists(Path.Combine(Bin(Xdg), "..", "Indirilen")));
            }
            // Paket inmezse kurulu program ve yedeği kalır, uyarıp kapanır.
            var Kurulu = File.ReadAllBytes(Path.Combine(Bin(Xdg), "KDVIade.Exe"));
            File.Delete(Path.Combine(Paket, "KDVIade.Zip"));
            // Aç runs the form in this process, so the static addresses are pointed at the local
            // server directly.
            Web_Adres.UzakIp = Url + "bilgi.aspx?t=Ip";
            Web_Adres.UrlKök = Url + "assets/program/";
            Assert.StartsWith("İnternet bağlantınızda bir sorun var!", Aç(Xdg));
            Assert.Equal(Kurulu, File.ReadAllBytes(Path.Combine(Bin(Xdg), "KDVIade.Exe")));
            Assert.Equal(Kurulu, File.ReadAllBytes(Path.Combine(Bin(Xdg), "KDVIade.Hlp")));
        } finally {
            Sunucu.Kill();
            // Restores the closed address so that later in-process tests run offline again.
            Web_Adres.UzakIp = Kapalı + "bilgi.aspx?t=Ip";
        }
    }

    [Fact]
    public void ÇevrimDışı_YedektenKurupBaşlatır() {
        var Xdg = YeniKlasör();
        Directory.CreateDirectory(Bin(Xdg));
        // Only the Hlp copy exists; the offline run is expected to restore KDVIade.Exe from it and
        // start it.
        File.Copy(Path.Combine(Klasör, "KDVIade.exe"), Path.Combine(Bin(Xdg), "KDVIade.Hlp"));
        Çalıştır(Xdg, Kapalı);
        Bekle(() => Kayıt(Bin(Xdg)) == "başladı ~atc~" + Environment.NewLine);
        Assert.Equal(File.ReadAllBytes(Path.Combine(Bin(Xdg), "KDVIade.Hlp")), File.ReadAllBytes(Path.Combine(Bin(Xdg), "KDVIade.Exe")));
    }

    [Fact]
    public void Temizlik_ÇalışanProgramıKapatıpSiler() {
        var Exe = Path.Combine(Klasör, "Bin", "KDVIade.Exe");
        Directory.CreateDirectory(Path.GetDirectoryName(Exe));
        File.Copy(Path.Combine(Klasör, "KDVIade.exe"), Exe, true);
        File.Delete(Path.Combine(Path.GetDirectoryName(Exe), "KDVIade.log"));
        // Started with "bekle", the program stays open for the cleanup run to find.
        var Çalışan = Process.Start(new ProcessStartInfo(Exe, "bekle") { UseShellExecute = false });
        // Waits until that copy has logged its start, so it is running before cleanup begins.
        Bekle(() => Kayıt(Path.GetDirectoryName(Exe)).Contains("bekle"));
        Çalıştır(YeniKlasör(), Kapalı, "~atc~");
        Assert.True(Çalışan.HasExited);
        // The executable in Bin beside Yukle.exe must be both ended and deleted by the run with
        // "~atc~".
        Assert.False(File.Exists(Exe));
    }
}
