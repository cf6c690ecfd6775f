/*
 * Draws a progress bar as a control that fills from the left by the share of Value in Maximum,
 * then writes either that share as a percentage or the Metin text over it. Every property setter
 * calls Invalidate, so any change repaints at once.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>Value'nun Maximum içindeki payını çizen, GösterimModu'na göre yüzdeyi ya da Metin'i yazan süreç çubuğu.</summary>
public class Ex_Süreç : Control {
    GModu gösterimModu;
    string metin = "";
    int maximum = 100, değer;

    public GModu GösterimModu { get { return gösterimModu; } set { gösterimModu = value; Invalidate(); } }
    public string Metin { get { return metin; } set { metin = value; Invalidate(); } }
    public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
    public int Value { get { return değer; } set { değer = value; Invalidate(); } }

    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e);
        // If Maximum is zero or negative the share is 0, which avoids a division by zero. For
        // example, Value 30 with Maximum 120 gives 0.25, so the bar is a quarter of Width wide.
        var Pay = maximum > 0 ? (double)değer / maximum : 0;
        e.Graphics.FillRectangle(SystemBrushes.Highlight, 0, 0, (int)(Width * Pay), Height);
        // The cast truncates rather than rounds, so a share of 0.999 is shown as "99%".
        var Yazı = gösterimModu == GModu.Yüzde ? (int)(Pay * 100) + "%" : metin;
        TextRenderer.DrawText(e.Graphics, Yazı, Font, ClientRectangle, ForeColor);
    }
}
