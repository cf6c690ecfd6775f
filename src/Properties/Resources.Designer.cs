namespace Yukle.Properties {
    internal static class Resources {
        static readonly System.Resources.ResourceManager Yönetici = new System.Resources.ResourceManager("Yukle.Properties.Resources", typeof(Resources).Assembly);

        internal static byte[] itextsharp { get { return (byte[])Yönetici.GetObject("itextsharp"); } }

        internal static System.Drawing.Icon cüzdan { get { return (System.Drawing.Icon)Yönetici.GetObject("cüzdan"); } }
    }
}
