/*
 * Static helpers for creating and deleting files and folders, ending the running copies of a
 * program, showing a warning box and reading the first command-line argument. ÇalişiyorsaKapat
 * finds matching processes by name through ProgramAdı, which also recognises programs started by
 * the Mono runtime.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

static class Genel {
    public static void KlasörOluştur(string Klasör) { Directory.CreateDirectory(Klasör); }

    public static bool DosyaVar(string Dosya) { return File.Exists(Dosya); }

    public static void DosyaSil(string Dosya) {
        // Checking first means a path that does not exist is skipped rather than raising an error.
        if (File.Exists(Dosya)) File.Delete(Dosya);
    }

    public static void KlasörüSil(string Klasör) {
        // The true argument deletes the folder together with all of its contents.
        if (Directory.Exists(Klasör)) Directory.Delete(Klasör, true);
    }

    /// <summary>Programın çalışan bütün süreçlerini kapatır; kendi süreci de onunsa en son kendini kapatır.</summary>
    public static void ÇalişiyorsaKapat(string Exe) {
        // Names are compared without the extension and ignoring case, so "KDVIade.Exe" matches a
        // process named "kdviade".
        var Ad = Path.GetFileNameWithoutExtension(Exe);
        var Ben = Process.GetCurrentProcess();
        foreach (var p in Process.GetProcesses())
            try {
                // The current process is skipped here so that every other copy is killed and
                // awaited first. Each kill waits for that process to exit before the loop moves
                // on.
                if (p.Id != Ben.Id && string.Equals(ProgramAdı(p), Ad, StringComparison.OrdinalIgnoreCase)) { p.Kill(); p.WaitForExit(); }
            } catch { } // liste alındıktan sonra kapanan süreç
        // The current process kills itself only if it carries the same name. It does this last
        // because nothing after this call runs.
        if (string.Equals(Ben.ProcessName, Ad, StringComparison.OrdinalIgnoreCase)) Ben.Kill();
    }

    // Mono'da başka bir yönetilen program "mono" adıyla görünür: adı komut satırındaki ilk dosyasıdır.
    static string ProgramAdı(Process p) {
        var Satır = "/proc/" + p.Id + "/cmdline";
        // For a process not named mono, or with no /proc command-line file, the ordinary process
        // name is returned.
        if (!p.ProcessName.StartsWith("mono") || !File.Exists(Satır)) return p.ProcessName;
        // The cmdline file separates arguments with NUL characters. The first argument (the
        // runtime) is skipped, and the first later one not starting with "-" is taken as the
        // program path. For example, "mono\0--debug\0/x/KDVIade.Exe" gives "KDVIade". If there is
        // no such argument, the result is "".
        return Path.GetFileNameWithoutExtension(File.ReadAllText(Satır).Split('\0').Skip(1).FirstOrDefault(a => !a.StartsWith("-")) ?? "");
    }

    public static void Uyar(string Mesaj, string Başlık, string Ek) {
        MessageBox.Show(Mesaj, Başlık, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static string ParametreyiAl() {
        var a = Environment.GetCommandLineArgs();
        // Element 0 is the program itself, so with no user argument an empty string is returned.
        return a.Length > 1 ? a[1] : "";
    }
}
