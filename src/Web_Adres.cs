/*
 * Holds static address strings derived from a base URL, which the YUKLE_URL environment variable
 * can replace. It also offers a connectivity check whose empty result FrmBaşla takes as offline.
 */
using System.Net;
using System.Text;

class Web_Adres {
    public static string Şirket = "Örnek Bilişim Hizmetleri Ltd. Şti.";
    public static string Şirket_k = "Örnek Bilişim Ltd.";
    public static string ŞirketRating = "https://www.google.com.tr/search?q=site:ornekbilisim.example";
    /// <summary>
    /// The value must end with "/" because the addresses below append paths directly. Static fields
    /// initialise in textual order, so Url is set before the fields that use it.
    /// </summary>
    public static string Url = System.Environment.GetEnvironmentVariable("YUKLE_URL") ?? "https://ornekbilisim.example/";
    public static string UrlKök = Url + "assets/program/";
    public static string GeriBildirimMailAdres = "soft@ornekbilisim.example";
    public static string VeriGöndermeMailAdres = "soft@ornekbilisim.example";
    public static string UrlDosya = Url + "assets/belge/";
    public static string UrlFilm = Url + "prog-video/";
    public static string UzakIp = Url + "bilgi.aspx?t=Ip";

    public static string MB_Data = Url + "assets/program/analiz/MB_Data.Zip";
    /// <summary>
    /// Returns the decoded reply, or "" if the request throws for any reason.
    /// </summary>
    public static string UzakIpÖğren() {
        var w = new WebClient();
        try {
            var g = w.DownloadData(UzakIp);
            if (g != null) return ByteMetneÇevir(g);
        } catch {  }

        return "";
    }

    /// <summary>
    /// Decodes with Encoding.Default, the platform's default encoding.
    /// </summary>
    public static string ByteMetneÇevir(byte[] Gelen) {
        return Encoding.Default.GetString(Gelen);
    }
}
