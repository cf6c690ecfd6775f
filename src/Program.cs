/*
 * Provides the entry point. Without the "~atc~" argument it shows FrmBaşla, which downloads or
 * restores and then starts the program. With that argument it instead closes and deletes the
 * program copy in the Bin folder beside its own executable. PrgÖğren builds the name record both
 * paths use.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Yukle {
    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!ParametreKontrol()) { Application.Run(new FrmBaşla()); } else {
                // This path is relative to the running executable's own folder, not to the
                // ApplicationData working folder that FrmBaşla uses.
                var Ad = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Bin\" + PrgÖğren().Exe;
                Genel.ÇalişiyorsaKapat(Ad);
                Genel.DosyaSil(Ad);
            }
        }

        /// <summary>
        /// True only when the argument is exactly "~atc~"; any other value, or none, starts the
        /// splash form.
        /// </summary>
        private static bool ParametreKontrol()
        {
            switch (Genel.ParametreyiAl())
            {
                case "~atc~":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Exe and Yedek come from Ad: "KDVIade" gives "KDVIade.Exe" and "KDVIade.Hlp". Each call
        /// returns a new struct value.
        /// </summary>
        public static Program_ PrgÖğren() {
            Program_ P = new Program_
            {
                Ad = "KDVIade",
                UzunAd = "KDV İade Otomasyonu"
            };
            P.Exe = P.Ad + ".Exe";
            P.Yedek = P.Ad + ".Hlp";
            return P;
        }
            public struct Program_
        {
            public string Ad;
            public string UzunAd;
            public string Exe;
            public string Yedek;
        }
    }
}
