namespace ElroRa.TestAndDemo
{
    partial class FormWeb2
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
            this.rjLabel2 = new ElroRa.RJControls.RJLabel();
            this.rjLabel1 = new ElroRa.RJControls.RJLabel();
            this.btnStartChrome = new ElroRa.RJControls.RJButton();
            this.btnUpdateGColumnBasedOnFColumn = new ElroRa.RJControls.RJButton();
            this.btnUpdateGColumnForFColumnInRange = new ElroRa.RJControls.RJButton();
            this.btnUpdateGColumnBasedOnEColumn = new ElroRa.RJControls.RJButton();
            this.btnUpdateCells = new ElroRa.RJControls.RJButton();
            this.btnOpenExcel = new ElroRa.RJControls.RJButton();
            this.button4 = new ElroRa.RJControls.RJButton();
            this.btnCheckEmptyCells = new ElroRa.RJControls.RJButton();
            this.btnReplaceText = new ElroRa.RJControls.RJButton();
            this.txtRandomCount = new ElroRa.RJControls.RJTextBox();
            this.txtColumnLetter = new ElroRa.RJControls.RJTextBox();
            this.txtNewText = new ElroRa.RJControls.RJTextBox();
            this.txtCurrentText = new ElroRa.RJControls.RJTextBox();
            this.txtColumnA = new ElroRa.RJControls.RJTextBox();
            this.txtColumnC = new ElroRa.RJControls.RJTextBox();
            this.btnChromeAc = new ElroRa.RJControls.RJButton();
            this.btnSinirDeger = new ElroRa.RJControls.RJButton();
            this.txtTargetValue = new ElroRa.RJControls.RJTextBox();
            this.txtNewValue = new ElroRa.RJControls.RJTextBox();
            this.btnChromeKontrol = new ElroRa.RJControls.RJButton();
            this.rjLabel3 = new ElroRa.RJControls.RJLabel();
            this.rjLabel5 = new ElroRa.RJControls.RJLabel();
            this.rjLabel7 = new ElroRa.RJControls.RJLabel();
            this.rjLabel8 = new ElroRa.RJControls.RJLabel();
            this.rjLabel9 = new ElroRa.RJControls.RJLabel();
            this.clbColumns = new ElroRa.RJControls.RJCheckedListBox();
            this.BtnSelectAll = new ElroRa.RJControls.RJButton();
            this.BtnDeselectAll = new ElroRa.RJControls.RJButton();
            this.btnKacakAkim = new ElroRa.RJControls.RJButton();
            this.rjButton1 = new ElroRa.RJControls.RJButton();
            this.rjButton2 = new ElroRa.RJControls.RJButton();
            this.listBoxLoglama = new ElroRa.RJControls.RJListBox();
            this.pnlClientArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.pnlClientArea.Controls.Add(this.listBoxLoglama);
            this.pnlClientArea.Controls.Add(this.rjButton2);
            this.pnlClientArea.Controls.Add(this.rjButton1);
            this.pnlClientArea.Controls.Add(this.btnKacakAkim);
            this.pnlClientArea.Controls.Add(this.BtnDeselectAll);
            this.pnlClientArea.Controls.Add(this.BtnSelectAll);
            this.pnlClientArea.Controls.Add(this.clbColumns);
            this.pnlClientArea.Controls.Add(this.rjLabel9);
            this.pnlClientArea.Controls.Add(this.rjLabel8);
            this.pnlClientArea.Controls.Add(this.rjLabel7);
            this.pnlClientArea.Controls.Add(this.rjLabel5);
            this.pnlClientArea.Controls.Add(this.rjLabel3);
            this.pnlClientArea.Controls.Add(this.btnChromeKontrol);
            this.pnlClientArea.Controls.Add(this.txtNewValue);
            this.pnlClientArea.Controls.Add(this.txtTargetValue);
            this.pnlClientArea.Controls.Add(this.btnSinirDeger);
            this.pnlClientArea.Controls.Add(this.btnChromeAc);
            this.pnlClientArea.Controls.Add(this.txtColumnC);
            this.pnlClientArea.Controls.Add(this.txtColumnA);
            this.pnlClientArea.Controls.Add(this.txtCurrentText);
            this.pnlClientArea.Controls.Add(this.txtNewText);
            this.pnlClientArea.Controls.Add(this.txtColumnLetter);
            this.pnlClientArea.Controls.Add(this.txtRandomCount);
            this.pnlClientArea.Controls.Add(this.btnReplaceText);
            this.pnlClientArea.Controls.Add(this.btnCheckEmptyCells);
            this.pnlClientArea.Controls.Add(this.button4);
            this.pnlClientArea.Controls.Add(this.btnOpenExcel);
            this.pnlClientArea.Controls.Add(this.btnUpdateCells);
            this.pnlClientArea.Controls.Add(this.btnUpdateGColumnBasedOnEColumn);
            this.pnlClientArea.Controls.Add(this.btnUpdateGColumnForFColumnInRange);
            this.pnlClientArea.Controls.Add(this.btnUpdateGColumnBasedOnFColumn);
            this.pnlClientArea.Controls.Add(this.btnStartChrome);
            this.pnlClientArea.Controls.Add(this.rjLabel2);
            this.pnlClientArea.Controls.Add(this.rjLabel1);
            this.pnlClientArea.Location = new System.Drawing.Point(1, 41);
            this.pnlClientArea.Size = new System.Drawing.Size(958, 538);
            // 
            // rjLabel2
            // 
            this.rjLabel2.AutoSize = true;
            this.rjLabel2.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel2.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel2.LinkLabel = false;
            this.rjLabel2.Location = new System.Drawing.Point(20, 33);
            this.rjLabel2.MaximumSize = new System.Drawing.Size(900, 0);
            this.rjLabel2.Name = "rjLabel2";
            this.rjLabel2.Size = new System.Drawing.Size(413, 16);
            this.rjLabel2.Style = ElroRa.RJControls.LabelStyle.Normal;
            this.rjLabel2.TabIndex = 4;
            this.rjLabel2.Text = "Bu Forum Excell'den Chrome'ye Veri Yazma İşlemi Yapmaktadır";
            // 
            // rjLabel1
            // 
            this.rjLabel1.AutoSize = true;
            this.rjLabel1.Font = new System.Drawing.Font("Verdana", 14F);
            this.rjLabel1.ForeColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.rjLabel1.LinkLabel = false;
            this.rjLabel1.Location = new System.Drawing.Point(19, 10);
            this.rjLabel1.Name = "rjLabel1";
            this.rjLabel1.Size = new System.Drawing.Size(282, 23);
            this.rjLabel1.Style = ElroRa.RJControls.LabelStyle.Title;
            this.rjLabel1.TabIndex = 3;
            this.rjLabel1.Text = "Veri Yazma-Düzeltme Formu";
            // 
            // btnStartChrome
            // 
            this.btnStartChrome.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnStartChrome.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnStartChrome.BorderRadius = 0;
            this.btnStartChrome.BorderSize = 1;
            this.btnStartChrome.Design = ElroRa.RJControls.ButtonDesign.IconButton;
            this.btnStartChrome.FlatAppearance.BorderSize = 0;
            this.btnStartChrome.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnStartChrome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnStartChrome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartChrome.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartChrome.ForeColor = System.Drawing.Color.White;
            this.btnStartChrome.IconChar = FontAwesome.Sharp.IconChar.Play;
            this.btnStartChrome.IconColor = System.Drawing.Color.White;
            this.btnStartChrome.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnStartChrome.IconSize = 24;
            this.btnStartChrome.Location = new System.Drawing.Point(530, 444);
            this.btnStartChrome.Name = "btnStartChrome";
            this.btnStartChrome.Size = new System.Drawing.Size(199, 40);
            this.btnStartChrome.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnStartChrome.TabIndex = 10;
            this.btnStartChrome.Text = "Topraklama İşlemi";
            this.btnStartChrome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStartChrome.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartChrome.UseVisualStyleBackColor = false;
            this.btnStartChrome.Click += new System.EventHandler(this.btnStartChrome_Click);
            // 
            // btnUpdateGColumnBasedOnFColumn
            // 
            this.btnUpdateGColumnBasedOnFColumn.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnUpdateGColumnBasedOnFColumn.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnUpdateGColumnBasedOnFColumn.BorderRadius = 0;
            this.btnUpdateGColumnBasedOnFColumn.BorderSize = 0;
            this.btnUpdateGColumnBasedOnFColumn.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnUpdateGColumnBasedOnFColumn.FlatAppearance.BorderSize = 0;
            this.btnUpdateGColumnBasedOnFColumn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnUpdateGColumnBasedOnFColumn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnUpdateGColumnBasedOnFColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateGColumnBasedOnFColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateGColumnBasedOnFColumn.ForeColor = System.Drawing.Color.White;
            this.btnUpdateGColumnBasedOnFColumn.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnUpdateGColumnBasedOnFColumn.IconColor = System.Drawing.Color.White;
            this.btnUpdateGColumnBasedOnFColumn.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnUpdateGColumnBasedOnFColumn.IconSize = 24;
            this.btnUpdateGColumnBasedOnFColumn.Location = new System.Drawing.Point(530, 150);
            this.btnUpdateGColumnBasedOnFColumn.Name = "btnUpdateGColumnBasedOnFColumn";
            this.btnUpdateGColumnBasedOnFColumn.Size = new System.Drawing.Size(257, 40);
            this.btnUpdateGColumnBasedOnFColumn.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnUpdateGColumnBasedOnFColumn.TabIndex = 11;
            this.btnUpdateGColumnBasedOnFColumn.Text = "Tüm TMŞ lerin Çarpanını Ayarla";
            this.btnUpdateGColumnBasedOnFColumn.UseVisualStyleBackColor = false;
            this.btnUpdateGColumnBasedOnFColumn.Click += new System.EventHandler(this.btnUpdateGColumnBasedOnFColumn_Click);
            // 
            // btnUpdateGColumnForFColumnInRange
            // 
            this.btnUpdateGColumnForFColumnInRange.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnUpdateGColumnForFColumnInRange.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnUpdateGColumnForFColumnInRange.BorderRadius = 0;
            this.btnUpdateGColumnForFColumnInRange.BorderSize = 0;
            this.btnUpdateGColumnForFColumnInRange.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnUpdateGColumnForFColumnInRange.FlatAppearance.BorderSize = 0;
            this.btnUpdateGColumnForFColumnInRange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnUpdateGColumnForFColumnInRange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnUpdateGColumnForFColumnInRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateGColumnForFColumnInRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateGColumnForFColumnInRange.ForeColor = System.Drawing.Color.White;
            this.btnUpdateGColumnForFColumnInRange.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnUpdateGColumnForFColumnInRange.IconColor = System.Drawing.Color.White;
            this.btnUpdateGColumnForFColumnInRange.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnUpdateGColumnForFColumnInRange.IconSize = 24;
            this.btnUpdateGColumnForFColumnInRange.Location = new System.Drawing.Point(530, 242);
            this.btnUpdateGColumnForFColumnInRange.Name = "btnUpdateGColumnForFColumnInRange";
            this.btnUpdateGColumnForFColumnInRange.Size = new System.Drawing.Size(257, 40);
            this.btnUpdateGColumnForFColumnInRange.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnUpdateGColumnForFColumnInRange.TabIndex = 13;
            this.btnUpdateGColumnForFColumnInRange.Text = "Satır Aralığına Göre Çarpanı Ayarla";
            this.btnUpdateGColumnForFColumnInRange.UseVisualStyleBackColor = false;
            this.btnUpdateGColumnForFColumnInRange.Click += new System.EventHandler(this.btnUpdateGColumnForFColumnInRange_Click);
            // 
            // btnUpdateGColumnBasedOnEColumn
            // 
            this.btnUpdateGColumnBasedOnEColumn.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnUpdateGColumnBasedOnEColumn.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnUpdateGColumnBasedOnEColumn.BorderRadius = 0;
            this.btnUpdateGColumnBasedOnEColumn.BorderSize = 0;
            this.btnUpdateGColumnBasedOnEColumn.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnUpdateGColumnBasedOnEColumn.FlatAppearance.BorderSize = 0;
            this.btnUpdateGColumnBasedOnEColumn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnUpdateGColumnBasedOnEColumn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnUpdateGColumnBasedOnEColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateGColumnBasedOnEColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateGColumnBasedOnEColumn.ForeColor = System.Drawing.Color.White;
            this.btnUpdateGColumnBasedOnEColumn.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnUpdateGColumnBasedOnEColumn.IconColor = System.Drawing.Color.White;
            this.btnUpdateGColumnBasedOnEColumn.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnUpdateGColumnBasedOnEColumn.IconSize = 24;
            this.btnUpdateGColumnBasedOnEColumn.Location = new System.Drawing.Point(530, 196);
            this.btnUpdateGColumnBasedOnEColumn.Name = "btnUpdateGColumnBasedOnEColumn";
            this.btnUpdateGColumnBasedOnEColumn.Size = new System.Drawing.Size(257, 40);
            this.btnUpdateGColumnBasedOnEColumn.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnUpdateGColumnBasedOnEColumn.TabIndex = 12;
            this.btnUpdateGColumnBasedOnEColumn.Text = "lnA ya Göre Çarpan Değeri Ayarla";
            this.btnUpdateGColumnBasedOnEColumn.UseVisualStyleBackColor = false;
            this.btnUpdateGColumnBasedOnEColumn.Click += new System.EventHandler(this.btnUpdateGColumnBasedOnEColumn_Click);
            // 
            // btnUpdateCells
            // 
            this.btnUpdateCells.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnUpdateCells.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnUpdateCells.BorderRadius = 0;
            this.btnUpdateCells.BorderSize = 1;
            this.btnUpdateCells.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnUpdateCells.FlatAppearance.BorderSize = 0;
            this.btnUpdateCells.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnUpdateCells.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnUpdateCells.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateCells.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateCells.ForeColor = System.Drawing.Color.White;
            this.btnUpdateCells.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnUpdateCells.IconColor = System.Drawing.Color.White;
            this.btnUpdateCells.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnUpdateCells.IconSize = 24;
            this.btnUpdateCells.Location = new System.Drawing.Point(530, 311);
            this.btnUpdateCells.Name = "btnUpdateCells";
            this.btnUpdateCells.Size = new System.Drawing.Size(257, 40);
            this.btnUpdateCells.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnUpdateCells.TabIndex = 55;
            this.btnUpdateCells.Text = "Açma Tipine Göre Röle Ayarla";
            this.btnUpdateCells.UseVisualStyleBackColor = false;
            this.btnUpdateCells.Click += new System.EventHandler(this.btnUpdateCells_Click);
            // 
            // btnOpenExcel
            // 
            this.btnOpenExcel.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnOpenExcel.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnOpenExcel.BorderRadius = 0;
            this.btnOpenExcel.BorderSize = 0;
            this.btnOpenExcel.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnOpenExcel.FlatAppearance.BorderSize = 0;
            this.btnOpenExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnOpenExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnOpenExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenExcel.ForeColor = System.Drawing.Color.White;
            this.btnOpenExcel.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnOpenExcel.IconColor = System.Drawing.Color.White;
            this.btnOpenExcel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnOpenExcel.IconSize = 24;
            this.btnOpenExcel.Location = new System.Drawing.Point(26, 342);
            this.btnOpenExcel.Name = "btnOpenExcel";
            this.btnOpenExcel.Size = new System.Drawing.Size(489, 40);
            this.btnOpenExcel.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnOpenExcel.TabIndex = 56;
            this.btnOpenExcel.Text = "Metin Dosyasını Aç";
            this.btnOpenExcel.UseVisualStyleBackColor = false;
            this.btnOpenExcel.Click += new System.EventHandler(this.btnOpenExcel_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.button4.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.button4.BorderRadius = 0;
            this.button4.BorderSize = 0;
            this.button4.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.IconChar = FontAwesome.Sharp.IconChar.None;
            this.button4.IconColor = System.Drawing.Color.White;
            this.button4.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.button4.IconSize = 24;
            this.button4.Location = new System.Drawing.Point(26, 296);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(119, 31);
            this.button4.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.button4.TabIndex = 57;
            this.button4.Text = "Bara-Uygula";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnCheckEmptyCells
            // 
            this.btnCheckEmptyCells.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnCheckEmptyCells.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnCheckEmptyCells.BorderRadius = 0;
            this.btnCheckEmptyCells.BorderSize = 0;
            this.btnCheckEmptyCells.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnCheckEmptyCells.FlatAppearance.BorderSize = 0;
            this.btnCheckEmptyCells.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnCheckEmptyCells.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnCheckEmptyCells.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckEmptyCells.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckEmptyCells.ForeColor = System.Drawing.Color.White;
            this.btnCheckEmptyCells.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnCheckEmptyCells.IconColor = System.Drawing.Color.White;
            this.btnCheckEmptyCells.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnCheckEmptyCells.IconSize = 24;
            this.btnCheckEmptyCells.Location = new System.Drawing.Point(307, 242);
            this.btnCheckEmptyCells.Name = "btnCheckEmptyCells";
            this.btnCheckEmptyCells.Size = new System.Drawing.Size(208, 31);
            this.btnCheckEmptyCells.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnCheckEmptyCells.TabIndex = 58;
            this.btnCheckEmptyCells.Text = "Kontrol Et";
            this.btnCheckEmptyCells.UseVisualStyleBackColor = false;
            this.btnCheckEmptyCells.Click += new System.EventHandler(this.btnCheckEmptyCells_Click);
            // 
            // btnReplaceText
            // 
            this.btnReplaceText.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnReplaceText.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnReplaceText.BorderRadius = 0;
            this.btnReplaceText.BorderSize = 0;
            this.btnReplaceText.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnReplaceText.FlatAppearance.BorderSize = 0;
            this.btnReplaceText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnReplaceText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnReplaceText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReplaceText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReplaceText.ForeColor = System.Drawing.Color.White;
            this.btnReplaceText.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnReplaceText.IconColor = System.Drawing.Color.White;
            this.btnReplaceText.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnReplaceText.IconSize = 24;
            this.btnReplaceText.Location = new System.Drawing.Point(29, 158);
            this.btnReplaceText.Name = "btnReplaceText";
            this.btnReplaceText.Size = new System.Drawing.Size(119, 31);
            this.btnReplaceText.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnReplaceText.TabIndex = 60;
            this.btnReplaceText.Text = "Değiştir";
            this.btnReplaceText.UseVisualStyleBackColor = false;
            this.btnReplaceText.Click += new System.EventHandler(this.btnReplaceText_Click);
            // 
            // txtRandomCount
            // 
            this.txtRandomCount._Customizable = false;
            this.txtRandomCount.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.txtRandomCount.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtRandomCount.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            this.txtRandomCount.BorderRadius = 0;
            this.txtRandomCount.BorderSize = 1;
            this.txtRandomCount.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.txtRandomCount.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtRandomCount.Location = new System.Drawing.Point(184, 205);
            this.txtRandomCount.MultiLine = false;
            this.txtRandomCount.Name = "txtRandomCount";
            this.txtRandomCount.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.txtRandomCount.PasswordChar = false;
            this.txtRandomCount.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.txtRandomCount.PlaceHolderText = "Satır Sayısı Giriniz(Random)";
            this.txtRandomCount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRandomCount.Size = new System.Drawing.Size(217, 31);
            this.txtRandomCount.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.txtRandomCount.TabIndex = 4;
            // 
            // txtColumnLetter
            // 
            this.txtColumnLetter._Customizable = false;
            this.txtColumnLetter.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.txtColumnLetter.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtColumnLetter.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            this.txtColumnLetter.BorderRadius = 0;
            this.txtColumnLetter.BorderSize = 1;
            this.txtColumnLetter.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.txtColumnLetter.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtColumnLetter.Location = new System.Drawing.Point(182, 158);
            this.txtColumnLetter.MultiLine = false;
            this.txtColumnLetter.Name = "txtColumnLetter";
            this.txtColumnLetter.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.txtColumnLetter.PasswordChar = false;
            this.txtColumnLetter.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.txtColumnLetter.PlaceHolderText = "Sütun Harfi";
            this.txtColumnLetter.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtColumnLetter.Size = new System.Drawing.Size(94, 31);
            this.txtColumnLetter.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.txtColumnLetter.TabIndex = 1;
            // 
            // txtNewText
            // 
            this.txtNewText._Customizable = false;
            this.txtNewText.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.txtNewText.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtNewText.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            this.txtNewText.BorderRadius = 0;
            this.txtNewText.BorderSize = 1;
            this.txtNewText.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.txtNewText.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtNewText.Location = new System.Drawing.Point(407, 158);
            this.txtNewText.MultiLine = false;
            this.txtNewText.Name = "txtNewText";
            this.txtNewText.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.txtNewText.PasswordChar = false;
            this.txtNewText.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.txtNewText.PlaceHolderText = "D. Metin";
            this.txtNewText.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNewText.Size = new System.Drawing.Size(108, 31);
            this.txtNewText.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.txtNewText.TabIndex = 3;
            // 
            // txtCurrentText
            // 
            this.txtCurrentText._Customizable = false;
            this.txtCurrentText.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.txtCurrentText.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtCurrentText.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            this.txtCurrentText.BorderRadius = 0;
            this.txtCurrentText.BorderSize = 1;
            this.txtCurrentText.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.txtCurrentText.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtCurrentText.Location = new System.Drawing.Point(293, 158);
            this.txtCurrentText.MultiLine = false;
            this.txtCurrentText.Name = "txtCurrentText";
            this.txtCurrentText.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.txtCurrentText.PasswordChar = false;
            this.txtCurrentText.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.txtCurrentText.PlaceHolderText = "İ. Metin";
            this.txtCurrentText.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCurrentText.Size = new System.Drawing.Size(108, 31);
            this.txtCurrentText.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.txtCurrentText.TabIndex = 2;
            // 
            // txtColumnA
            // 
            this.txtColumnA._Customizable = false;
            this.txtColumnA.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.txtColumnA.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtColumnA.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            this.txtColumnA.BorderRadius = 0;
            this.txtColumnA.BorderSize = 1;
            this.txtColumnA.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.txtColumnA.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtColumnA.Location = new System.Drawing.Point(182, 297);
            this.txtColumnA.MultiLine = false;
            this.txtColumnA.Name = "txtColumnA";
            this.txtColumnA.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.txtColumnA.PasswordChar = false;
            this.txtColumnA.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.txtColumnA.PlaceHolderText = "E. Adı Cl. Harfi";
            this.txtColumnA.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtColumnA.Size = new System.Drawing.Size(152, 31);
            this.txtColumnA.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.txtColumnA.TabIndex = 6;
            // 
            // txtColumnC
            // 
            this.txtColumnC._Customizable = false;
            this.txtColumnC.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.txtColumnC.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtColumnC.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            this.txtColumnC.BorderRadius = 0;
            this.txtColumnC.BorderSize = 1;
            this.txtColumnC.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.txtColumnC.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtColumnC.Location = new System.Drawing.Point(360, 296);
            this.txtColumnC.MultiLine = false;
            this.txtColumnC.Name = "txtColumnC";
            this.txtColumnC.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.txtColumnC.PasswordChar = false;
            this.txtColumnC.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.txtColumnC.PlaceHolderText = "K. Kesiti Cl. Harfi";
            this.txtColumnC.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtColumnC.Size = new System.Drawing.Size(155, 31);
            this.txtColumnC.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.txtColumnC.TabIndex = 7;
            // 
            // btnChromeAc
            // 
            this.btnChromeAc.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnChromeAc.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnChromeAc.BorderRadius = 0;
            this.btnChromeAc.BorderSize = 0;
            this.btnChromeAc.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnChromeAc.FlatAppearance.BorderSize = 0;
            this.btnChromeAc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnChromeAc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnChromeAc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChromeAc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChromeAc.ForeColor = System.Drawing.Color.White;
            this.btnChromeAc.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnChromeAc.IconColor = System.Drawing.Color.White;
            this.btnChromeAc.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnChromeAc.IconSize = 24;
            this.btnChromeAc.Location = new System.Drawing.Point(26, 387);
            this.btnChromeAc.Name = "btnChromeAc";
            this.btnChromeAc.Size = new System.Drawing.Size(489, 40);
            this.btnChromeAc.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnChromeAc.TabIndex = 69;
            this.btnChromeAc.Text = "Chrome Aç";
            this.btnChromeAc.UseVisualStyleBackColor = false;
            this.btnChromeAc.Click += new System.EventHandler(this.btnChromeAc_Click);
            // 
            // btnSinirDeger
            // 
            this.btnSinirDeger.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnSinirDeger.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnSinirDeger.BorderRadius = 0;
            this.btnSinirDeger.BorderSize = 0;
            this.btnSinirDeger.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnSinirDeger.FlatAppearance.BorderSize = 0;
            this.btnSinirDeger.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnSinirDeger.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnSinirDeger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSinirDeger.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSinirDeger.ForeColor = System.Drawing.Color.White;
            this.btnSinirDeger.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnSinirDeger.IconColor = System.Drawing.Color.White;
            this.btnSinirDeger.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnSinirDeger.IconSize = 24;
            this.btnSinirDeger.Location = new System.Drawing.Point(530, 68);
            this.btnSinirDeger.Name = "btnSinirDeger";
            this.btnSinirDeger.Size = new System.Drawing.Size(111, 31);
            this.btnSinirDeger.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnSinirDeger.TabIndex = 70;
            this.btnSinirDeger.Text = "Sınır Değeri Değiştir";
            this.btnSinirDeger.UseVisualStyleBackColor = false;
            this.btnSinirDeger.Click += new System.EventHandler(this.btnSinirDeger_Click);
            // 
            // txtTargetValue
            // 
            this.txtTargetValue._Customizable = false;
            this.txtTargetValue.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.txtTargetValue.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtTargetValue.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            this.txtTargetValue.BorderRadius = 0;
            this.txtTargetValue.BorderSize = 1;
            this.txtTargetValue.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.txtTargetValue.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtTargetValue.Location = new System.Drawing.Point(676, 69);
            this.txtTargetValue.MultiLine = false;
            this.txtTargetValue.Name = "txtTargetValue";
            this.txtTargetValue.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.txtTargetValue.PasswordChar = false;
            this.txtTargetValue.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.txtTargetValue.PlaceHolderText = "2,166,1666";
            this.txtTargetValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTargetValue.Size = new System.Drawing.Size(111, 31);
            this.txtTargetValue.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.txtTargetValue.TabIndex = 8;
            this.txtTargetValue.Text = "2";
            // 
            // txtNewValue
            // 
            this.txtNewValue._Customizable = false;
            this.txtNewValue.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.txtNewValue.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtNewValue.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            this.txtNewValue.BorderRadius = 0;
            this.txtNewValue.BorderSize = 1;
            this.txtNewValue.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.txtNewValue.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.txtNewValue.Location = new System.Drawing.Point(812, 69);
            this.txtNewValue.MultiLine = false;
            this.txtNewValue.Name = "txtNewValue";
            this.txtNewValue.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            this.txtNewValue.PasswordChar = false;
            this.txtNewValue.PlaceHolderColor = System.Drawing.Color.DarkGray;
            this.txtNewValue.PlaceHolderText = "10,80,200";
            this.txtNewValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNewValue.Size = new System.Drawing.Size(119, 31);
            this.txtNewValue.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            this.txtNewValue.TabIndex = 9;
            this.txtNewValue.Text = "10";
            // 
            // btnChromeKontrol
            // 
            this.btnChromeKontrol.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnChromeKontrol.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnChromeKontrol.BorderRadius = 0;
            this.btnChromeKontrol.BorderSize = 0;
            this.btnChromeKontrol.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.btnChromeKontrol.FlatAppearance.BorderSize = 0;
            this.btnChromeKontrol.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnChromeKontrol.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnChromeKontrol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChromeKontrol.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChromeKontrol.ForeColor = System.Drawing.Color.White;
            this.btnChromeKontrol.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnChromeKontrol.IconColor = System.Drawing.Color.White;
            this.btnChromeKontrol.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnChromeKontrol.IconSize = 24;
            this.btnChromeKontrol.Location = new System.Drawing.Point(530, 387);
            this.btnChromeKontrol.Name = "btnChromeKontrol";
            this.btnChromeKontrol.Size = new System.Drawing.Size(257, 40);
            this.btnChromeKontrol.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnChromeKontrol.TabIndex = 73;
            this.btnChromeKontrol.Text = "Chrome Kontrol Et";
            this.btnChromeKontrol.UseVisualStyleBackColor = false;
            this.btnChromeKontrol.Click += new System.EventHandler(this.btnChromeKontrol_Click);
            // 
            // rjLabel3
            // 
            this.rjLabel3.AutoSize = true;
            this.rjLabel3.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel3.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel3.LinkLabel = false;
            this.rjLabel3.Location = new System.Drawing.Point(151, 165);
            this.rjLabel3.MaximumSize = new System.Drawing.Size(900, 0);
            this.rjLabel3.Name = "rjLabel3";
            this.rjLabel3.Size = new System.Drawing.Size(25, 16);
            this.rjLabel3.Style = ElroRa.RJControls.LabelStyle.Normal;
            this.rjLabel3.TabIndex = 74;
            this.rjLabel3.Text = ">>";
            // 
            // rjLabel5
            // 
            this.rjLabel5.AutoSize = true;
            this.rjLabel5.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel5.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel5.LinkLabel = false;
            this.rjLabel5.Location = new System.Drawing.Point(153, 303);
            this.rjLabel5.MaximumSize = new System.Drawing.Size(900, 0);
            this.rjLabel5.Name = "rjLabel5";
            this.rjLabel5.Size = new System.Drawing.Size(25, 16);
            this.rjLabel5.Style = ElroRa.RJControls.LabelStyle.Normal;
            this.rjLabel5.TabIndex = 76;
            this.rjLabel5.Text = ">>";
            // 
            // rjLabel7
            // 
            this.rjLabel7.AutoSize = true;
            this.rjLabel7.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel7.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel7.LinkLabel = false;
            this.rjLabel7.Location = new System.Drawing.Point(645, 75);
            this.rjLabel7.MaximumSize = new System.Drawing.Size(900, 0);
            this.rjLabel7.Name = "rjLabel7";
            this.rjLabel7.Size = new System.Drawing.Size(25, 16);
            this.rjLabel7.Style = ElroRa.RJControls.LabelStyle.Normal;
            this.rjLabel7.TabIndex = 78;
            this.rjLabel7.Text = ">>";
            // 
            // rjLabel8
            // 
            this.rjLabel8.AutoSize = true;
            this.rjLabel8.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel8.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel8.LinkLabel = false;
            this.rjLabel8.Location = new System.Drawing.Point(793, 75);
            this.rjLabel8.MaximumSize = new System.Drawing.Size(900, 0);
            this.rjLabel8.Name = "rjLabel8";
            this.rjLabel8.Size = new System.Drawing.Size(14, 16);
            this.rjLabel8.Style = ElroRa.RJControls.LabelStyle.Normal;
            this.rjLabel8.TabIndex = 79;
            this.rjLabel8.Text = "-";
            // 
            // rjLabel9
            // 
            this.rjLabel9.AutoSize = true;
            this.rjLabel9.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel9.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel9.LinkLabel = false;
            this.rjLabel9.Location = new System.Drawing.Point(340, 303);
            this.rjLabel9.MaximumSize = new System.Drawing.Size(900, 0);
            this.rjLabel9.Name = "rjLabel9";
            this.rjLabel9.Size = new System.Drawing.Size(14, 16);
            this.rjLabel9.Style = ElroRa.RJControls.LabelStyle.Normal;
            this.rjLabel9.TabIndex = 80;
            this.rjLabel9.Text = "-";
            // 
            // clbColumns
            // 
            this.clbColumns._Customizable = false;
            this.clbColumns.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.clbColumns.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            this.clbColumns.BorderRadius = 0;
            this.clbColumns.BorderSize = 2;
            this.clbColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbColumns.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.clbColumns.FormattingEnabled = true;
            this.clbColumns.Location = new System.Drawing.Point(812, 126);
            this.clbColumns.Name = "clbColumns";
            this.clbColumns.Size = new System.Drawing.Size(119, 223);
            this.clbColumns.TabIndex = 81;
            // 
            // BtnSelectAll
            // 
            this.BtnSelectAll.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.BtnSelectAll.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.BtnSelectAll.BorderRadius = 0;
            this.BtnSelectAll.BorderSize = 0;
            this.BtnSelectAll.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.BtnSelectAll.FlatAppearance.BorderSize = 0;
            this.BtnSelectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.BtnSelectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.BtnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSelectAll.ForeColor = System.Drawing.Color.White;
            this.BtnSelectAll.IconChar = FontAwesome.Sharp.IconChar.None;
            this.BtnSelectAll.IconColor = System.Drawing.Color.White;
            this.BtnSelectAll.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.BtnSelectAll.IconSize = 24;
            this.BtnSelectAll.Location = new System.Drawing.Point(812, 359);
            this.BtnSelectAll.Name = "BtnSelectAll";
            this.BtnSelectAll.Size = new System.Drawing.Size(119, 31);
            this.BtnSelectAll.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.BtnSelectAll.TabIndex = 82;
            this.BtnSelectAll.Text = "Tümünü Seç";
            this.BtnSelectAll.UseVisualStyleBackColor = false;
            this.BtnSelectAll.Click += new System.EventHandler(this.BtnSelectAll_Click);
            // 
            // BtnDeselectAll
            // 
            this.BtnDeselectAll.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.BtnDeselectAll.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.BtnDeselectAll.BorderRadius = 0;
            this.BtnDeselectAll.BorderSize = 0;
            this.BtnDeselectAll.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.BtnDeselectAll.FlatAppearance.BorderSize = 0;
            this.BtnDeselectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.BtnDeselectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.BtnDeselectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDeselectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDeselectAll.ForeColor = System.Drawing.Color.White;
            this.BtnDeselectAll.IconChar = FontAwesome.Sharp.IconChar.None;
            this.BtnDeselectAll.IconColor = System.Drawing.Color.White;
            this.BtnDeselectAll.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.BtnDeselectAll.IconSize = 24;
            this.BtnDeselectAll.Location = new System.Drawing.Point(812, 396);
            this.BtnDeselectAll.Name = "BtnDeselectAll";
            this.BtnDeselectAll.Size = new System.Drawing.Size(119, 31);
            this.BtnDeselectAll.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.BtnDeselectAll.TabIndex = 83;
            this.BtnDeselectAll.Text = "Tümünü Kaldır";
            this.BtnDeselectAll.UseVisualStyleBackColor = false;
            this.BtnDeselectAll.Click += new System.EventHandler(this.BtnDeselectAll_Click);
            // 
            // btnKacakAkim
            // 
            this.btnKacakAkim.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnKacakAkim.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.btnKacakAkim.BorderRadius = 0;
            this.btnKacakAkim.BorderSize = 1;
            this.btnKacakAkim.Design = ElroRa.RJControls.ButtonDesign.IconButton;
            this.btnKacakAkim.FlatAppearance.BorderSize = 0;
            this.btnKacakAkim.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.btnKacakAkim.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.btnKacakAkim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKacakAkim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKacakAkim.ForeColor = System.Drawing.Color.White;
            this.btnKacakAkim.IconChar = FontAwesome.Sharp.IconChar.Play;
            this.btnKacakAkim.IconColor = System.Drawing.Color.White;
            this.btnKacakAkim.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnKacakAkim.IconSize = 24;
            this.btnKacakAkim.Location = new System.Drawing.Point(735, 444);
            this.btnKacakAkim.Name = "btnKacakAkim";
            this.btnKacakAkim.Size = new System.Drawing.Size(197, 40);
            this.btnKacakAkim.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.btnKacakAkim.TabIndex = 84;
            this.btnKacakAkim.Text = "Kaçak Akım İşlemi";
            this.btnKacakAkim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKacakAkim.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnKacakAkim.UseVisualStyleBackColor = false;
            this.btnKacakAkim.Click += new System.EventHandler(this.btnKacakAkim_Click);
            // 
            // rjButton1
            // 
            this.rjButton1.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.rjButton1.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.rjButton1.BorderRadius = 0;
            this.rjButton1.BorderSize = 0;
            this.rjButton1.Design = ElroRa.RJControls.ButtonDesign.Normal;
            this.rjButton1.FlatAppearance.BorderSize = 0;
            this.rjButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.rjButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.rjButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rjButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rjButton1.ForeColor = System.Drawing.Color.White;
            this.rjButton1.IconChar = FontAwesome.Sharp.IconChar.None;
            this.rjButton1.IconColor = System.Drawing.Color.White;
            this.rjButton1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.rjButton1.IconSize = 24;
            this.rjButton1.Location = new System.Drawing.Point(530, 18);
            this.rjButton1.Name = "rjButton1";
            this.rjButton1.Size = new System.Drawing.Size(401, 31);
            this.rjButton1.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.rjButton1.TabIndex = 88;
            this.rjButton1.Text = "Klasörü Aç";
            this.rjButton1.UseVisualStyleBackColor = false;
            this.rjButton1.Click += new System.EventHandler(this.rjButton1_Click);
            // 
            // rjButton2
            // 
            this.rjButton2.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.rjButton2.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.rjButton2.BorderRadius = 0;
            this.rjButton2.BorderSize = 1;
            this.rjButton2.Design = ElroRa.RJControls.ButtonDesign.IconButton;
            this.rjButton2.FlatAppearance.BorderSize = 0;
            this.rjButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            this.rjButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            this.rjButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rjButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rjButton2.ForeColor = System.Drawing.Color.White;
            this.rjButton2.IconChar = FontAwesome.Sharp.IconChar.ArrowsRotate;
            this.rjButton2.IconColor = System.Drawing.Color.White;
            this.rjButton2.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.rjButton2.IconSize = 24;
            this.rjButton2.Location = new System.Drawing.Point(29, 205);
            this.rjButton2.Name = "rjButton2";
            this.rjButton2.Size = new System.Drawing.Size(147, 31);
            this.rjButton2.Style = ElroRa.RJControls.ControlStyle.Solid;
            this.rjButton2.TabIndex = 89;
            this.rjButton2.Text = "Satır Sayısı";
            this.rjButton2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rjButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rjButton2.UseVisualStyleBackColor = false;
            this.rjButton2.Click += new System.EventHandler(this.rjButton2_Click);
            // 
            // listBoxLoglama
            // 
            this.listBoxLoglama._Customizable = false;
            this.listBoxLoglama.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.listBoxLoglama.BorderFocusColor = System.Drawing.Color.Black;
            this.listBoxLoglama.BorderRadius = 10;
            this.listBoxLoglama.BorderSize = 2;
            this.listBoxLoglama.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxLoglama.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxLoglama.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.listBoxLoglama.Location = new System.Drawing.Point(29, 54);
            this.listBoxLoglama.Name = "listBoxLoglama";
            this.listBoxLoglama.Size = new System.Drawing.Size(486, 98);
            this.listBoxLoglama.TabIndex = 90;
            // 
            // FormWeb2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.BorderSize = 1;
            this.Caption = "Veri Yazma-Düzeltme Formu";
            this.ClientSize = new System.Drawing.Size(960, 580);
            this.FormIcon = FontAwesome.Sharp.IconChar.Clone;
            this.Name = "FormWeb2";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "Veri Yazma-Düzeltme Formu";
            this.pnlClientArea.ResumeLayout(false);
            this.pnlClientArea.PerformLayout();
            this.ResumeLayout(false);
        }

        private ElroRa.RJControls.RJLabel rjLabel2;
        private ElroRa.RJControls.RJLabel rjLabel1;
        private ElroRa.RJControls.RJButton btnStartChrome;
        private ElroRa.RJControls.RJButton btnReplaceText;
        private ElroRa.RJControls.RJButton btnCheckEmptyCells;
        private ElroRa.RJControls.RJButton button4;
        private ElroRa.RJControls.RJButton btnOpenExcel;
        private ElroRa.RJControls.RJButton btnUpdateCells;
        private ElroRa.RJControls.RJButton btnUpdateGColumnBasedOnEColumn;
        private ElroRa.RJControls.RJButton btnUpdateGColumnForFColumnInRange;
        private ElroRa.RJControls.RJButton btnUpdateGColumnBasedOnFColumn;
        private ElroRa.RJControls.RJTextBox txtColumnA;
        private ElroRa.RJControls.RJTextBox txtCurrentText;
        private ElroRa.RJControls.RJTextBox txtNewText;
        private ElroRa.RJControls.RJTextBox txtColumnLetter;
        private ElroRa.RJControls.RJTextBox txtRandomCount;
        private ElroRa.RJControls.RJTextBox txtColumnC;
        private ElroRa.RJControls.RJButton btnChromeAc;
        private ElroRa.RJControls.RJTextBox txtNewValue;
        private ElroRa.RJControls.RJTextBox txtTargetValue;
        private ElroRa.RJControls.RJButton btnSinirDeger;
        private ElroRa.RJControls.RJButton btnChromeKontrol;
        private ElroRa.RJControls.RJLabel rjLabel8;
        private ElroRa.RJControls.RJLabel rjLabel7;
        private ElroRa.RJControls.RJLabel rjLabel5;
        private ElroRa.RJControls.RJLabel rjLabel3;
        private ElroRa.RJControls.RJLabel rjLabel9;
        private ElroRa.RJControls.RJCheckedListBox clbColumns;
        private ElroRa.RJControls.RJButton BtnDeselectAll;
        private ElroRa.RJControls.RJButton BtnSelectAll;
        private ElroRa.RJControls.RJButton btnKacakAkim;
        private ElroRa.RJControls.RJButton rjButton1;
        private ElroRa.RJControls.RJButton rjButton2;
        private ElroRa.RJControls.RJListBox listBoxLoglama;
    }
}
