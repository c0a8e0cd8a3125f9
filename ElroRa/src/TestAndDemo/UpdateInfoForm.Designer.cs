using ElroRa.RJControls;

namespace ElroRa.TestAndDemo
{
    public class UpdateInfoForm : System.Windows.Forms.Form
    {
        private RJLabel lblUpdateDetails;

        private System.ComponentModel.IContainer components = null;

        public UpdateInfoForm()
        {
            InitializeComponent();
            System.Windows.Forms.Label versionLabel = new System.Windows.Forms.Label();
            versionLabel.AutoSize = true;
            versionLabel.MaximumSize = new System.Drawing.Size(400, 0);
            versionLabel.Text = "Güncelleme Bilgisi:\n" +
                "1. Yeni özellikler eklendi.\n" +
                "2. Hatalar giderildi.\n" +
                "3. İmzala+tamamla butonuna basınca artık Form durumu = 'Onaylandı' olarak seçiliyor.\n" +
                "4. Onayla butonuna basınca artık Form durumu = 'Onay Bekliyor' olarak seçiliyor\n" +
                "5. Profil Bölümü ve Şifre değiştirme aktif edildi.";
            versionLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.Controls.Add(versionLabel);
            AdjustFormSizeToContent(versionLabel);
        }
        private void AdjustFormSizeToContent(System.Windows.Forms.Label lbl)
        {
            int horizontalPadding = 40;
            int verticalPadding = 60;

            this.ClientSize = new System.Drawing.Size(lbl.Width + horizontalPadding, lbl.Height + verticalPadding);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUpdateDetails = new RJLabel();
            this.SuspendLayout();
            // 
            // lblUpdateDetails
            // 
            this.lblUpdateDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUpdateDetails.AutoSize = true;
            this.lblUpdateDetails.Font = new System.Drawing.Font("Verdana", 18F);
            this.lblUpdateDetails.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.lblUpdateDetails.LinkLabel = false;
            this.lblUpdateDetails.Location = new System.Drawing.Point(12, 9);
            this.lblUpdateDetails.Name = "lblUpdateDetails";
            this.lblUpdateDetails.Size = new System.Drawing.Size(0, 29);
            this.lblUpdateDetails.Style = LabelStyle.Custom;
            this.lblUpdateDetails.TabIndex = 2;
            // 
            // UpdateInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 252);
            this.Controls.Add(this.lblUpdateDetails);
            this.Name = "UpdateInfoForm";
            this.Text = "Güncelleme Bilgisi";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
