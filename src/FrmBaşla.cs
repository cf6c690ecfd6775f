/*
 * Runs a borderless, topmost startup form that installs and launches the main program from a
 * working folder under the user's ApplicationData. Load fills Prg, and Shown relies on it to build
 * every path, so Load must run first. Shown writes the embedded library into Bin, then takes one
 * of two paths. If the address check answers, it downloads the package asynchronously; if not, it
 * restores the executable from its backup copy. Both paths start the program with "~atc~" and
 * finally pass the launcher's own path to Genel.ÇalişiyorsaKapat.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

public partial class FrmBaşla : Form {
    /// <summary>
    /// Name record from Program.PrgÖğren, set in Load. Ad names the working subfolder and the
    /// remote package, and Exe and Yedek name files inside Bin.
    /// </summary>
    Yukle.Program.Program_ Prg;
    string UzakDosya;
    string YerelDosya;
    string ÇalişmaKlasörü;

    #region FORM CONTROLLER
    private IContainer components = null;

    public FrmBaşla() { InitializeComponent(); }

    /// <summary>Resources içindeki kütüphane dosyasını çalışma klasörüne aktarır.
    /// </summary>
    /// <returns>Aktarıldıysa True, aktarılamadıysa False döner.</returns>
    private bool ResourceDosyalariAktar() {
        // Set here and read later by Shown and Yükleme_Bitti, so this method must run before them.
        // The trailing backslash lets file names be appended directly; for Prg.Ad "KDVIade" the
        // folder ends in "\KDVIade\".
        ÇalişmaKlasörü = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\OrnekBilisim\" + Prg.Ad + @"\";
        try {
            var ad = ÇalişmaKlasörü + @"Bin\itextsharp.dll";
            Genel.KlasörOluştur(Path.GetDirectoryName(ad));
            // Any exception from creating the folder or writing the file returns false. Shown then
            // warns that the libraries cannot be created and closes.
            File.WriteAllBytes(ad, Yukle.Properties.Resources.itextsharp);
            return true;
        } catch { return false; }
    }

    private void FrmBaşla_Load(object sender, EventArgs e) {
        Icon = Yukle.Properties.Resources.cüzdan;
        // Show and DoEvents paint the splash before Shown starts its blocking work.
        Prg = Yukle.Program.PrgÖğren();
        Show();
        Application.DoEvents();
    }

    private void FrmBaşla_Shown(object sender, EventArgs e) {
        Application.DoEvents();
        if (ResourceDosyalariAktar()) {
            // An empty reply, which is what UzakIpÖğren returns on any failure, is treated as
            // having no connection.
            if (Web_Adres.UzakIpÖğren() != "") {
                YerelDosya = ÇalişmaKlasörü + @"Indirilen\Paket.zip";
                // For Ad "KDVIade" this is UrlKök followed by "KDVIade\KDVIade.Zip".
                UzakDosya = Web_Adres.UrlKök + Prg.Ad + @"\" + Prg.Ad + ".Zip";
                Yükle();
            } else {
                // Offline fallback: the .Hlp copy made after the last successful download is
                // copied over the executable. Any running instance is closed first so the copy can
                // overwrite it.
                var Yedek = ÇalişmaKlasörü + @"Bin\" + Prg.Yedek;
                if (Genel.DosyaVar(Yedek)) {
                    var Exe = ÇalişmaKlasörü + @"Bin\" + Prg.Exe;
                    Genel.ÇalişiyorsaKapat(Exe);
                    File.Copy(Yedek, Exe, true);
                    Process.Start(Exe, "~atc~");
                    Genel.ÇalişiyorsaKapat(Application.ExecutablePath);
                } else {
                    // Hiding first keeps the topmost splash from covering the warning.
                    Hide();
                    Genel.Uyar("İnternet bağlantınızda bir sorun var!\nSorun giderildiğinde tekrar deneyiniz.", "Dikkat", "");
                    Close();
                }
            }
        } else {
            Hide();
            Genel.Uyar("Bu bilgisayarda bir engel olabilir!\nGerekli çalışma kütüphaneleri oluşturulamıyor.", "Dikkat", "");
            Close();
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }
    #endregion

    #region PROGRAM
    private void Yükle() {
        Genel.KlasörOluştur(Path.GetDirectoryName(YerelDosya));
        // Any earlier package is deleted so the download writes a fresh file.
        Genel.DosyaSil(YerelDosya);
        WebClient Web = new WebClient();
        try {
            Süreç.Visible = true;
            Web.DownloadProgressChanged += Yükleme_Süreci;
            Web.DownloadFileCompleted += Yükleme_Bitti;
            // Returns at once; the install itself continues in Yükleme_Bitti when the download
            // ends.
            Web.DownloadFileAsync(new Uri(UzakDosya), YerelDosya);
        } catch { }
    }

    void Yükleme_Süreci(object sender, DownloadProgressChangedEventArgs e) {
        // Both counts are converted to int so the bar's range follows the byte totals.
        Süreç.Maximum = Convert.ToInt32(e.TotalBytesToReceive);
        Süreç.Value = Convert.ToInt32(e.BytesReceived);
    }

    void Yükleme_Bitti(object sender, AsyncCompletedEventArgs e) {
        if (e.Error != null) {
            Hide();
            Genel.Uyar("İnternet bağlantınızda bir sorun var!\nSorun giderildiğinde tekrar deneyiniz.", "Dikkat", "");
            Close();
            return;
        }
        // The executable is extracted into Indirilen and copied into Bin. It is then copied again
        // as the .Hlp backup that Shown uses when offline, and Indirilen is deleted.
        Zip.ZipiAç(YerelDosya, ÇalişmaKlasörü + @"Indirilen\" + Prg.Exe, "");
        var Exe = ÇalişmaKlasörü + @"Bin\" + Prg.Exe;
        Genel.KlasörOluştur(Path.GetDirectoryName(Exe));
        Genel.ÇalişiyorsaKapat(Exe);
        File.Copy(ÇalişmaKlasörü + @"Indirilen\" + Prg.Exe, Exe, true);
        var Yedek = ÇalişmaKlasörü + @"Bin\" + Prg.Yedek;
        File.Copy(Exe, Yedek, true);
        Genel.KlasörüSil(ÇalişmaKlasörü + @"Indirilen\");
        Process.Start(Exe, "~atc~");
        Genel.ÇalişiyorsaKapat(Application.ExecutablePath);
    }
    #endregion
}
