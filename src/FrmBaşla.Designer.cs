using System.ComponentModel;

public partial class FrmBaşla {
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBaşla));
        Lbl_Başla = new System.Windows.Forms.Label();
        label1 = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        Pic_Logo = new System.Windows.Forms.PictureBox();
        Süreç = new Ex_Süreç();
        ((System.ComponentModel.ISupportInitialize)Pic_Logo).BeginInit();
        SuspendLayout();
        // 
        // Lbl_Başla
        // 
        Lbl_Başla.AutoSize = true;
        Lbl_Başla.Font = new System.Drawing.Font("Monotype Corsiva", 21.75F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
        Lbl_Başla.ForeColor = System.Drawing.Color.FromArgb(187, 150, 66);
        Lbl_Başla.Location = new System.Drawing.Point(9, 63);
        Lbl_Başla.Name = "Lbl_Başla";
        Lbl_Başla.Size = new System.Drawing.Size(393, 36);
        Lbl_Başla.TabIndex = 210;
        Lbl_Başla.Text = "KDV İade Otomasyon Programını";
        Lbl_Başla.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.BackColor = System.Drawing.Color.Transparent;
        label1.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 162);
        label1.ForeColor = System.Drawing.Color.Snow;
        label1.Location = new System.Drawing.Point(9, 5);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(162, 23);
        label1.TabIndex = 211;
        label1.Text = "Lütfen bekleyiniz;";
        label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.BackColor = System.Drawing.Color.Transparent;
        label2.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 162);
        label2.ForeColor = System.Drawing.Color.Snow;
        label2.Location = new System.Drawing.Point(297, 104);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(110, 23);
        label2.TabIndex = 212;
        label2.Text = "başlatıyor...";
        label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Pic_Logo
        // 
        Pic_Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        Pic_Logo.Cursor = System.Windows.Forms.Cursors.Hand;
        Pic_Logo.Image = (System.Drawing.Image)resources.GetObject("Pic_Logo.Image");
        Pic_Logo.Location = new System.Drawing.Point(9, 38);
        Pic_Logo.Name = "Pic_Logo";
        Pic_Logo.Size = new System.Drawing.Size(100, 27);
        Pic_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        Pic_Logo.TabIndex = 213;
        Pic_Logo.TabStop = false;
        // 
        // Süreç
        // 
        Süreç.BackColor = System.Drawing.Color.Black;
        Süreç.GösterimModu = GModu.Metin;
        Süreç.Location = new System.Drawing.Point(22, 114);
        Süreç.Metin = "";
        Süreç.Name = "Süreç";
        Süreç.Size = new System.Drawing.Size(267, 5);
        Süreç.TabIndex = 214;
        Süreç.Visible = false;
        // 
        // FrmBaşla
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.Black;
        ClientSize = new System.Drawing.Size(410, 132);
        Controls.Add(Süreç);
        Controls.Add(Pic_Logo);
        Controls.Add(label2);
        Controls.Add(label1);
        Controls.Add(Lbl_Başla);
        Cursor = System.Windows.Forms.Cursors.AppStarting;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        Name = "FrmBaşla";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Program Başlatıcı";
        TopMost = true;
        Load += FrmBaşla_Load;
        Shown += FrmBaşla_Shown;
        ((System.ComponentModel.ISupportInitialize)Pic_Logo).EndInit();
        ResumeLayout(false);
        PerformLayout();

    }

    private System.Windows.Forms.Label Lbl_Başla;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.PictureBox Pic_Logo;
    private Ex_Süreç Süreç;
}
