namespace ElroRa.TestAndDemo
{
    partial class FormTermalKamera
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonRun = new ElroRa.RJControls.RJButton();
            this.listBoxLog = new ElroRa.RJControls.RJListBox();
            this.rjLabel1 = new ElroRa.RJControls.RJLabel();
            this.ChromeAc = new ElroRa.RJControls.RJButton();
            this.txtBoxKontrolID = new ElroRa.RJControls.RJTextBox();
            this.rjLabel2 = new ElroRa.RJControls.RJLabel();
            this.rjButton1 = new ElroRa.RJControls.RJButton();
            this.rjLabel4 = new ElroRa.RJControls.RJLabel();
            this.buttonStop = new ElroRa.RJControls.RJButton();
            this.textBox1 = new ElroRa.RJControls.RJTextBox();
            this.lstboxKntrlID = new ElroRa.RJControls.RJListBox();
            this.pnlClientArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.pnlClientArea.Controls.Add(this.lstboxKntrlID);
            this.pnlClientArea.Controls.Add(this.textBox1);
            this.pnlClientArea.Controls.Add(this.buttonStop);
            this.pnlClientArea.Controls.Add(this.rjLabel4);
            this.pnlClientArea.Controls.Add(this.rjButton1);
            this.pnlClientArea.Controls.Add(this.txtBoxKontrolID);
            this.pnlClientArea.Controls.Add(this.rjLabel2);
            this.pnlClientArea.Controls.Add(this.ChromeAc);
            this.pnlClientArea.Controls.Add(this.rjLabel1);
            this.pnlClientArea.Controls.Add(this.listBoxLog);
            this.pnlClientArea.Controls.Add(this.buttonRun);
            this.pnlClientArea.Location = new System.Drawing.Point(1, 41);
            this.pnlClientArea.Size = new System.Drawing.Size(958, 523);
            // 
            // buttonRun
            // 
            this.buttonRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.buttonRun.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.buttonRun.BorderRadius = 20;
            this.buttonRun.BorderSize = 1;
            this.buttonRun.Design = ElroRa.RJControls.ButtonDesign.IconButton;
            this.buttonRun.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.buttonRun.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(234)))));
            this.buttonRun.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(215)))), ((int)(((byte)(219)))));
            this.buttonRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.buttonRun.IconChar = FontAwesome.Sharp.IconChar.Play;
            this.buttonRun.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.buttonRun.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.buttonRun.IconSize = 24;
            this.buttonRun.Location = new System.Drawing.Point(689, 398);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(250, 40);
            this.buttonRun.Style = ElroRa.RJControls.ControlStyle.Glass;
            this.buttonRun.TabIndex = 25;
            this.buttonRun.Text = "Başlat";
            this.buttonRun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonRun.UseVisualStyleBackColor = false;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // listBoxLog
            // 
            this.listBoxLog._Customizable = false;
            this.listBoxLog.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.listBoxLog.BorderFocusColor = System.Drawing.Color.Black;
            this.listBoxLog.BorderRadius = 10;
            this.listBoxLog.BorderSize = 2;
            this.listBoxLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxLog.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(129)))), ((int)(((byte)(132)))));
            this.listBoxLog.Location = new System.Drawing.Point(40, 25);
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.Size = new System.Drawing.Size(388, 258);
            this.listBoxLog.TabIndex = 27;
            // 
            // rjLabel1
            // 
            this.rjLabel1.AutoSize = true;
            this.rjLabel1.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(129)))), ((int)(((byte)(132)))));
            this.rjLabel1.LinkLabel = false;
            this.rjLabel1.Location = new System.Drawing.Point(40, 322);
            this.rjLabel1.Name = "rjLabel1";
            this.rjLabel1.Size = new System.Drawing.Size(89, 16);
            this.rjLabel1.Style = ElroRa.RJControls.LabelStyle.Normal;
            this.rjLabel1.TabIndex = 28;
            this.rjLabel1.Text = "Exe nin adı :";
            // 
            // ChromeAc
            // 
            this.ChromeAc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.ChromeAc.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.ChromeAc.BorderRadius = 10;
            this.ChromeAc.BorderSize = 1;
            this.ChromeAc.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.ChromeAc.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.ChromeAc.FlatAppearance.BorderSize = 0;
            this.ChromeAc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(91)))), ((int)(((byte)(199)))));
            this.ChromeAc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(85)))), ((int)(((byte)(186)))));
            this.ChromeAc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChromeAc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChromeAc.ForeColor = System.Drawing.Color.White;
            this.ChromeAc.IconChar = FontAwesome.Sharp.IconChar.None;
            this.ChromeAc.IconColor = System.Drawing.Color.White;
            this.ChromeAc.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.ChromeAc.IconSize = 24;
            this.ChromeAc.Location = new System.Drawing.Point(40, 398);
            this.ChromeAc.Name = "ChromeAc";
            this.ChromeAc.Size = new System.Drawing.Size(388, 40);
            this.ChromeAc.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.ChromeAc.TabIndex = 30;
            this.ChromeAc.Text = "Chrome Aç";
            this.ChromeAc.UseVisualStyleBackColor = false;
            this.ChromeAc.Click += new System.EventHandler(this.ChromeAc_Click);
            // 
            // txtBoxKontrolID
            // 
            this.txtBoxKontrolID._Customizable = false;
            this.txtBoxKontrolID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.txtBoxKontrolID.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(129)))), ((int)(((byte)(132)))));
            this.txtBoxKontrolID.BorderFocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(120)))), ((int)(((byte)(218)))));
            this.txtBoxKontrolID.BorderRadius = 10;
            this.txtBoxKontrolID.BorderSize = 1;
            this.txtBoxKontrolID.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.txtBoxKontrolID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(129)))), ((int)(((byte)(132)))));
            this.txtBoxKontrolID.Location = new System.Drawing.Point(458, 341);
            this.txtBoxKontrolID.MultiLine = false;
            this.txtBoxKontrolID.Name = "txtBoxKontrolID";
            this.txtBoxKontrolID.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.txtBoxKontrolID.PasswordChar = false;
            this.txtBoxKontrolID.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.txtBoxKontrolID.PlaceHolderText = null;
            this.txtBoxKontrolID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBoxKontrolID.Size = new System.Drawing.Size(388, 31);
            this.txtBoxKontrolID.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.txtBoxKontrolID.TabIndex = 32;
            // 
            // rjLabel2
            // 
            this.rjLabel2.AutoSize = true;
            this.rjLabel2.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(129)))), ((int)(((byte)(132)))));
            this.rjLabel2.LinkLabel = false;
            this.rjLabel2.Location = new System.Drawing.Point(458, 322);
            this.rjLabel2.Name = "rjLabel2";
            this.rjLabel2.Size = new System.Drawing.Size(148, 16);
            this.rjLabel2.Style = ElroRa.RJControls.LabelStyle.Normal;
            this.rjLabel2.TabIndex = 31;
            this.rjLabel2.Text = "Kontrol ID No Giriniz :";
            // 
            // rjButton1
            // 
            this.rjButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.rjButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.rjButton1.BorderRadius = 10;
            this.rjButton1.BorderSize = 1;
            this.rjButton1.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.rjButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.rjButton1.FlatAppearance.BorderSize = 0;
            this.rjButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(91)))), ((int)(((byte)(199)))));
            this.rjButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(85)))), ((int)(((byte)(186)))));
            this.rjButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rjButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rjButton1.ForeColor = System.Drawing.Color.White;
            this.rjButton1.IconChar = FontAwesome.Sharp.IconChar.None;
            this.rjButton1.IconColor = System.Drawing.Color.White;
            this.rjButton1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.rjButton1.IconSize = 24;
            this.rjButton1.Location = new System.Drawing.Point(852, 341);
            this.rjButton1.Name = "rjButton1";
            this.rjButton1.Size = new System.Drawing.Size(87, 31);
            this.rjButton1.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.rjButton1.TabIndex = 33;
            this.rjButton1.Text = "Aç";
            this.rjButton1.UseVisualStyleBackColor = false;
            this.rjButton1.Click += new System.EventHandler(this.rjButton1_Click);
            // 
            // rjLabel4
            // 
            this.rjLabel4.AutoSize = true;
            this.rjLabel4.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(129)))), ((int)(((byte)(132)))));
            this.rjLabel4.LinkLabel = false;
            this.rjLabel4.Location = new System.Drawing.Point(458, 6);
            this.rjLabel4.Name = "rjLabel4";
            this.rjLabel4.Size = new System.Drawing.Size(399, 16);
            this.rjLabel4.Style = ElroRa.RJControls.LabelStyle.Normal;
            this.rjLabel4.TabIndex = 35;
            this.rjLabel4.Text = "Chromeyi açmak için listedeki ilgili KontrolID'ye çift tıklayınız";
            // 
            // buttonStop
            // 
            this.buttonStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.buttonStop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.buttonStop.BorderRadius = 20;
            this.buttonStop.BorderSize = 1;
            this.buttonStop.Design = ElroRa.RJControls.ButtonDesign.IconButton;
            this.buttonStop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.buttonStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(234)))));
            this.buttonStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(215)))), ((int)(((byte)(219)))));
            this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.buttonStop.IconChar = FontAwesome.Sharp.IconChar.Stop;
            this.buttonStop.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.buttonStop.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.buttonStop.IconSize = 24;
            this.buttonStop.Location = new System.Drawing.Point(689, 444);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(250, 40);
            this.buttonStop.Style = ElroRa.RJControls.ControlStyle.Glass;
            this.buttonStop.TabIndex = 36;
            this.buttonStop.Text = "Durdur";
            this.buttonStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // textBox1
            // 
            this.textBox1._Customizable = false;
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.textBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(129)))), ((int)(((byte)(132)))));
            this.textBox1.BorderFocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(120)))), ((int)(((byte)(218)))));
            this.textBox1.BorderRadius = 0;
            this.textBox1.BorderSize = 1;
            this.textBox1.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(129)))), ((int)(((byte)(132)))));
            this.textBox1.Location = new System.Drawing.Point(40, 341);
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.textBox1.PasswordChar = false;
            this.textBox1.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.textBox1.PlaceHolderText = "";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBox1.Size = new System.Drawing.Size(388, 31);
            this.textBox1.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.textBox1.TabIndex = 43;
            this.textBox1.Text = "DL_Reporter";
            // 
            // lstboxKntrlID
            // 
            this.lstboxKntrlID._Customizable = false;
            this.lstboxKntrlID.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.lstboxKntrlID.BorderFocusColor = System.Drawing.Color.Black;
            this.lstboxKntrlID.BorderRadius = 10;
            this.lstboxKntrlID.BorderSize = 2;
            this.lstboxKntrlID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstboxKntrlID.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstboxKntrlID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(129)))), ((int)(((byte)(132)))));
            this.lstboxKntrlID.Location = new System.Drawing.Point(458, 25);
            this.lstboxKntrlID.Name = "lstboxKntrlID";
            this.lstboxKntrlID.Size = new System.Drawing.Size(481, 258);
            this.lstboxKntrlID.TabIndex = 44;
            this.lstboxKntrlID.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstboxKntrlID_MouseDoubleClick);
            // 
            // FormTermalKamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(97)))), ((int)(((byte)(212)))));
            this.BorderSize = 1;
            this.Caption = "Termal Kamera İşlemleri";
            this.ClientSize = new System.Drawing.Size(960, 565);
            this.FormIcon = FontAwesome.Sharp.IconChar.User;
            this.Name = "FormTermalKamera";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "Termal Kamera İşlemleri";
            this.Load += new System.EventHandler(this.FormTermalKamera_Load);
            this.pnlClientArea.ResumeLayout(false);
            this.pnlClientArea.PerformLayout();
            this.ResumeLayout(false);

        }

        private ElroRa.RJControls.RJButton buttonRun;
        private ElroRa.RJControls.RJListBox listBoxLog;
        private ElroRa.RJControls.RJLabel rjLabel1;
        private ElroRa.RJControls.RJButton ChromeAc;
        private ElroRa.RJControls.RJButton rjButton1;
        private ElroRa.RJControls.RJTextBox txtBoxKontrolID;
        private ElroRa.RJControls.RJLabel rjLabel2;
        private ElroRa.RJControls.RJLabel rjLabel4;
        private ElroRa.RJControls.RJButton buttonStop;
        private ElroRa.RJControls.RJTextBox textBox1;
        private ElroRa.RJControls.RJListBox lstboxKntrlID;
    }
}
