namespace ElroRa.TestAndDemo
{
    partial class FormPat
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            rjLabel2 = new ElroRa.RJControls.RJLabel();
            rjLabel1 = new ElroRa.RJControls.RJLabel();
            rjDataGridView2 = new ElroRa.RJControls.RJDataGridView();
            dataGridView1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            comboBoxNames = new ElroRa.RJControls.RJComboBox();
            comboBoxFormlar = new ElroRa.RJControls.RJComboBox();
            formDurumu = new ElroRa.RJControls.RJComboBox();
            comboBoxLokasyon = new ElroRa.RJControls.RJComboBox();
            cmbEkipmanAlt = new ElroRa.RJControls.RJComboBox();
            cmbAltBirim = new ElroRa.RJControls.RJComboBox();
            btnStart = new ElroRa.RJControls.RJButton();
            btnAutoSelect = new ElroRa.RJControls.RJButton();
            btnKlasorAc = new ElroRa.RJControls.RJButton();
            btnDurdur = new ElroRa.RJControls.RJButton();
            btnChromeAc = new ElroRa.RJControls.RJButton();
            dtpStartDate = new ElroRa.RJControls.RJDatePicker();
            dtpEndDate = new ElroRa.RJControls.RJDatePicker();
            rjLabel11 = new ElroRa.RJControls.RJLabel();
            rjLabel3 = new ElroRa.RJControls.RJLabel();
            rjLabel4 = new ElroRa.RJControls.RJLabel();
            rjLabel5 = new ElroRa.RJControls.RJLabel();
            cmbOlcumAletleri = new ElroRa.RJControls.RJComboBox();
            cmbOlcumAletleri2 = new ElroRa.RJControls.RJComboBox();
            rjLabel6 = new ElroRa.RJControls.RJLabel();
            rjLabel7 = new ElroRa.RJControls.RJLabel();
            txtIntervalCount = new ElroRa.RJControls.RJTextBox();
            txtWaitTime = new ElroRa.RJControls.RJTextBox();
            pnlClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rjDataGridView2).BeginInit();
            SuspendLayout();
            // 
            // pnlClientArea
            // 
            pnlClientArea.AutoSize = true;
            pnlClientArea.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            pnlClientArea.Controls.Add(txtWaitTime);
            pnlClientArea.Controls.Add(txtIntervalCount);
            pnlClientArea.Controls.Add(rjLabel7);
            pnlClientArea.Controls.Add(rjLabel6);
            pnlClientArea.Controls.Add(cmbOlcumAletleri2);
            pnlClientArea.Controls.Add(cmbOlcumAletleri);
            pnlClientArea.Controls.Add(rjLabel5);
            pnlClientArea.Controls.Add(rjLabel4);
            pnlClientArea.Controls.Add(rjLabel3);
            pnlClientArea.Controls.Add(rjLabel11);
            pnlClientArea.Controls.Add(dtpEndDate);
            pnlClientArea.Controls.Add(dtpStartDate);
            pnlClientArea.Controls.Add(btnChromeAc);
            pnlClientArea.Controls.Add(btnDurdur);
            pnlClientArea.Controls.Add(btnKlasorAc);
            pnlClientArea.Controls.Add(btnAutoSelect);
            pnlClientArea.Controls.Add(btnStart);
            pnlClientArea.Controls.Add(cmbAltBirim);
            pnlClientArea.Controls.Add(cmbEkipmanAlt);
            pnlClientArea.Controls.Add(comboBoxLokasyon);
            pnlClientArea.Controls.Add(formDurumu);
            pnlClientArea.Controls.Add(comboBoxFormlar);
            pnlClientArea.Controls.Add(comboBoxNames);
            pnlClientArea.Controls.Add(rjDataGridView2);
            pnlClientArea.Controls.Add(pictureBox1);
            pnlClientArea.Controls.Add(rjLabel2);
            pnlClientArea.Controls.Add(rjLabel1);
            pnlClientArea.Location = new System.Drawing.Point(1, 41);
            pnlClientArea.Size = new System.Drawing.Size(958, 518);
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(958, 518);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 5;
            pictureBox1.TabStop = false;
            // 
            // rjLabel2
            // 
            rjLabel2.AutoSize = true;
            rjLabel2.Font = new System.Drawing.Font("Verdana", 9.5F);
            rjLabel2.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            rjLabel2.LinkLabel = false;
            rjLabel2.Location = new System.Drawing.Point(20, 33);
            rjLabel2.MaximumSize = new System.Drawing.Size(900, 0);
            rjLabel2.Name = "rjLabel2";
            rjLabel2.Size = new System.Drawing.Size(243, 16);
            rjLabel2.Style = ElroRa.RJControls.LabelStyle.Normal;
            rjLabel2.TabIndex = 4;
            rjLabel2.Text = "Bu formda pat işlemleri yapabilirsiniz\r\n";
            // 
            // rjLabel1
            // 
            rjLabel1.AutoSize = true;
            rjLabel1.Font = new System.Drawing.Font("Verdana", 14F);
            rjLabel1.ForeColor = System.Drawing.Color.FromArgb(83, 97, 212);
            rjLabel1.LinkLabel = false;
            rjLabel1.Location = new System.Drawing.Point(19, 10);
            rjLabel1.Name = "rjLabel1";
            rjLabel1.Size = new System.Drawing.Size(198, 23);
            rjLabel1.Style = ElroRa.RJControls.LabelStyle.Title;
            rjLabel1.TabIndex = 3;
            rjLabel1.Text = "Pat İşlemleri Formu";
            // 
            // rjDataGridView2
            // 
            rjDataGridView2.AllowUserToAddRows = false;
            rjDataGridView2.AllowUserToResizeRows = false;
            rjDataGridView2.AlternatingRowsColor = System.Drawing.Color.Empty;
            rjDataGridView2.AlternatingRowsColorApply = true;
            rjDataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            rjDataGridView2.BackgroundColor = System.Drawing.Color.FromArgb(250, 252, 253);
            rjDataGridView2.BorderRadius = 15;
            rjDataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rjDataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            rjDataGridView2.ColumnHeaderColor = System.Drawing.Color.MediumPurple;
            rjDataGridView2.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rjDataGridView2.ColumnHeaderHeight = 40;
            rjDataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.MediumPurple;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            rjDataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            rjDataGridView2.ColumnHeadersHeight = 40;
            rjDataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            rjDataGridView2.ColumnHeaderTextColor = System.Drawing.Color.White;
            rjDataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridView1 });
            rjDataGridView2.ColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            rjDataGridView2.Customizable = false;
            rjDataGridView2.DgvBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            rjDataGridView2.EnableHeadersVisualStyles = false;
            rjDataGridView2.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            rjDataGridView2.Location = new System.Drawing.Point(23, 77);
            rjDataGridView2.Name = "rjDataGridView2";
            rjDataGridView2.ReadOnly = true;
            rjDataGridView2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rjDataGridView2.RowHeaderColor = System.Drawing.Color.WhiteSmoke;
            rjDataGridView2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(213, 199, 241);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            rjDataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            rjDataGridView2.RowHeadersVisible = false;
            rjDataGridView2.RowHeadersWidth = 30;
            rjDataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rjDataGridView2.RowHeight = 40;
            rjDataGridView2.RowsColor = System.Drawing.Color.FromArgb(250, 252, 253);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(213, 199, 241);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Gray;
            rjDataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle3;
            rjDataGridView2.RowsTextColor = System.Drawing.Color.Gray;
            rjDataGridView2.RowTemplate.Height = 40;
            rjDataGridView2.SelectionBackColor = System.Drawing.Color.FromArgb(213, 199, 241);
            rjDataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            rjDataGridView2.SelectionTextColor = System.Drawing.Color.Gray;
            rjDataGridView2.Size = new System.Drawing.Size(397, 278);
            rjDataGridView2.TabIndex = 6;
            // 
            // dataGridView1
            // 
            dataGridView1.HeaderText = "Log";
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            // 
            // comboBoxNames
            // 
            comboBoxNames.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            comboBoxNames.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBoxNames.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            comboBoxNames.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            comboBoxNames.BorderRadius = 10;
            comboBoxNames.BorderSize = 1;
            comboBoxNames.Customizable = false;
            comboBoxNames.DataSource = null;
            comboBoxNames.DropDownBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            comboBoxNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            comboBoxNames.DropDownTextColor = System.Drawing.Color.FromArgb(132, 129, 132);
            comboBoxNames.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            comboBoxNames.Items.AddRange(new object[] { "1" });
            comboBoxNames.Location = new System.Drawing.Point(703, 175);
            comboBoxNames.Name = "comboBoxNames";
            comboBoxNames.Padding = new System.Windows.Forms.Padding(2);
            comboBoxNames.SelectedIndex = -1;
            comboBoxNames.Size = new System.Drawing.Size(200, 32);
            comboBoxNames.Style = ElroRa.RJControls.ControlStyle.Glass;
            comboBoxNames.TabIndex = 7;
            comboBoxNames.Texts = "";
            // 
            // comboBoxFormlar
            // 
            comboBoxFormlar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            comboBoxFormlar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBoxFormlar.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            comboBoxFormlar.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            comboBoxFormlar.BorderRadius = 10;
            comboBoxFormlar.BorderSize = 1;
            comboBoxFormlar.Customizable = false;
            comboBoxFormlar.DataSource = null;
            comboBoxFormlar.DropDownBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            comboBoxFormlar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            comboBoxFormlar.DropDownTextColor = System.Drawing.Color.FromArgb(132, 129, 132);
            comboBoxFormlar.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            comboBoxFormlar.Items.AddRange(new object[] { "Formlar", "Topraklama Tesisatı" });
            comboBoxFormlar.Location = new System.Drawing.Point(703, 213);
            comboBoxFormlar.Name = "comboBoxFormlar";
            comboBoxFormlar.Padding = new System.Windows.Forms.Padding(2);
            comboBoxFormlar.SelectedIndex = -1;
            comboBoxFormlar.Size = new System.Drawing.Size(200, 32);
            comboBoxFormlar.Style = ElroRa.RJControls.ControlStyle.Glass;
            comboBoxFormlar.TabIndex = 8;
            comboBoxFormlar.Texts = "";
            // 
            // formDurumu
            // 
            formDurumu.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            formDurumu.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            formDurumu.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            formDurumu.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            formDurumu.BorderRadius = 10;
            formDurumu.BorderSize = 1;
            formDurumu.Customizable = false;
            formDurumu.DataSource = null;
            formDurumu.DropDownBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            formDurumu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            formDurumu.DropDownTextColor = System.Drawing.Color.FromArgb(132, 129, 132);
            formDurumu.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            formDurumu.Items.AddRange(new object[] { "Form Durumu", "Onaylandı", "Onay Bekliyor", "Tamamlandı" });
            formDurumu.Location = new System.Drawing.Point(703, 251);
            formDurumu.Name = "formDurumu";
            formDurumu.Padding = new System.Windows.Forms.Padding(2);
            formDurumu.SelectedIndex = -1;
            formDurumu.Size = new System.Drawing.Size(200, 32);
            formDurumu.Style = ElroRa.RJControls.ControlStyle.Glass;
            formDurumu.TabIndex = 9;
            formDurumu.Texts = "";
            // 
            // comboBoxLokasyon
            // 
            comboBoxLokasyon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            comboBoxLokasyon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBoxLokasyon.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            comboBoxLokasyon.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            comboBoxLokasyon.BorderRadius = 10;
            comboBoxLokasyon.BorderSize = 1;
            comboBoxLokasyon.Customizable = false;
            comboBoxLokasyon.DataSource = null;
            comboBoxLokasyon.DropDownBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            comboBoxLokasyon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            comboBoxLokasyon.DropDownTextColor = System.Drawing.Color.FromArgb(132, 129, 132);
            comboBoxLokasyon.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            comboBoxLokasyon.Location = new System.Drawing.Point(703, 289);
            comboBoxLokasyon.Name = "comboBoxLokasyon";
            comboBoxLokasyon.Padding = new System.Windows.Forms.Padding(2);
            comboBoxLokasyon.SelectedIndex = -1;
            comboBoxLokasyon.Size = new System.Drawing.Size(200, 32);
            comboBoxLokasyon.Style = ElroRa.RJControls.ControlStyle.Glass;
            comboBoxLokasyon.TabIndex = 10;
            comboBoxLokasyon.Texts = "";
            // 
            // cmbEkipmanAlt
            // 
            cmbEkipmanAlt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            cmbEkipmanAlt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbEkipmanAlt.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            cmbEkipmanAlt.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            cmbEkipmanAlt.BorderRadius = 10;
            cmbEkipmanAlt.BorderSize = 1;
            cmbEkipmanAlt.Customizable = false;
            cmbEkipmanAlt.DataSource = null;
            cmbEkipmanAlt.DropDownBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            cmbEkipmanAlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cmbEkipmanAlt.DropDownTextColor = System.Drawing.Color.FromArgb(132, 129, 132);
            cmbEkipmanAlt.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            cmbEkipmanAlt.Items.AddRange(new object[] { "Ekipman Birimleri", "Bakım", "Taşeron", "Ünite" });
            cmbEkipmanAlt.Location = new System.Drawing.Point(703, 330);
            cmbEkipmanAlt.Name = "cmbEkipmanAlt";
            cmbEkipmanAlt.Padding = new System.Windows.Forms.Padding(2);
            cmbEkipmanAlt.SelectedIndex = -1;
            cmbEkipmanAlt.Size = new System.Drawing.Size(200, 32);
            cmbEkipmanAlt.Style = ElroRa.RJControls.ControlStyle.Glass;
            cmbEkipmanAlt.TabIndex = 11;
            cmbEkipmanAlt.Texts = "";
            cmbEkipmanAlt.OnSelectedIndexChanged += cmbEkipmanAlt_OnSelectedIndexChanged;
            // 
            // cmbAltBirim
            // 
            cmbAltBirim.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            cmbAltBirim.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbAltBirim.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            cmbAltBirim.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            cmbAltBirim.BorderRadius = 10;
            cmbAltBirim.BorderSize = 1;
            cmbAltBirim.Customizable = false;
            cmbAltBirim.DataSource = null;
            cmbAltBirim.DropDownBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            cmbAltBirim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cmbAltBirim.DropDownTextColor = System.Drawing.Color.FromArgb(132, 129, 132);
            cmbAltBirim.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            cmbAltBirim.Location = new System.Drawing.Point(703, 368);
            cmbAltBirim.Name = "cmbAltBirim";
            cmbAltBirim.Padding = new System.Windows.Forms.Padding(2);
            cmbAltBirim.SelectedIndex = -1;
            cmbAltBirim.Size = new System.Drawing.Size(200, 32);
            cmbAltBirim.Style = ElroRa.RJControls.ControlStyle.Glass;
            cmbAltBirim.TabIndex = 12;
            cmbAltBirim.Texts = "";
            // 
            // btnStart
            // 
            btnStart.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnStart.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnStart.BorderRadius = 10;
            btnStart.BorderSize = 1;
            btnStart.Design = ElroRa.RJControls.ButtonDesign.Normal;
            btnStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnStart.FlatAppearance.BorderSize = 0;
            btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnStart.ForeColor = System.Drawing.Color.White;
            btnStart.IconChar = FontAwesome.Sharp.IconChar.None;
            btnStart.IconColor = System.Drawing.Color.White;
            btnStart.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnStart.IconSize = 24;
            btnStart.Location = new System.Drawing.Point(703, 462);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(200, 40);
            btnStart.Style = ElroRa.RJControls.ControlStyle.Solid;
            btnStart.TabIndex = 13;
            btnStart.Text = "Kaydet-Gönder";
            btnStart.UseVisualStyleBackColor = false;
            btnStart.Click += btnStart_Click;
            // 
            // btnAutoSelect
            // 
            btnAutoSelect.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnAutoSelect.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnAutoSelect.BorderRadius = 10;
            btnAutoSelect.BorderSize = 1;
            btnAutoSelect.Design = ElroRa.RJControls.ButtonDesign.Normal;
            btnAutoSelect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnAutoSelect.FlatAppearance.BorderSize = 0;
            btnAutoSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            btnAutoSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            btnAutoSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAutoSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnAutoSelect.ForeColor = System.Drawing.Color.White;
            btnAutoSelect.IconChar = FontAwesome.Sharp.IconChar.None;
            btnAutoSelect.IconColor = System.Drawing.Color.White;
            btnAutoSelect.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnAutoSelect.IconSize = 24;
            btnAutoSelect.Location = new System.Drawing.Point(703, 406);
            btnAutoSelect.Name = "btnAutoSelect";
            btnAutoSelect.Size = new System.Drawing.Size(200, 40);
            btnAutoSelect.Style = ElroRa.RJControls.ControlStyle.Solid;
            btnAutoSelect.TabIndex = 14;
            btnAutoSelect.Text = "Bilgileri Getir";
            btnAutoSelect.UseVisualStyleBackColor = false;
            btnAutoSelect.Click += btnAutoSelect_Click;
            // 
            // btnKlasorAc
            // 
            btnKlasorAc.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnKlasorAc.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnKlasorAc.BorderRadius = 10;
            btnKlasorAc.BorderSize = 1;
            btnKlasorAc.Design = ElroRa.RJControls.ButtonDesign.Normal;
            btnKlasorAc.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnKlasorAc.FlatAppearance.BorderSize = 0;
            btnKlasorAc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            btnKlasorAc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            btnKlasorAc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnKlasorAc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnKlasorAc.ForeColor = System.Drawing.Color.White;
            btnKlasorAc.IconChar = FontAwesome.Sharp.IconChar.None;
            btnKlasorAc.IconColor = System.Drawing.Color.White;
            btnKlasorAc.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnKlasorAc.IconSize = 24;
            btnKlasorAc.Location = new System.Drawing.Point(19, 378);
            btnKlasorAc.Name = "btnKlasorAc";
            btnKlasorAc.Size = new System.Drawing.Size(401, 40);
            btnKlasorAc.Style = ElroRa.RJControls.ControlStyle.Solid;
            btnKlasorAc.TabIndex = 15;
            btnKlasorAc.Text = "Klasörü Aç";
            btnKlasorAc.UseVisualStyleBackColor = false;
            btnKlasorAc.Click += btnKlasorAc_Click;
            // 
            // btnDurdur
            // 
            btnDurdur.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnDurdur.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnDurdur.BorderRadius = 10;
            btnDurdur.BorderSize = 1;
            btnDurdur.Design = ElroRa.RJControls.ButtonDesign.Normal;
            btnDurdur.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnDurdur.FlatAppearance.BorderSize = 0;
            btnDurdur.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            btnDurdur.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            btnDurdur.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDurdur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDurdur.ForeColor = System.Drawing.Color.White;
            btnDurdur.IconChar = FontAwesome.Sharp.IconChar.None;
            btnDurdur.IconColor = System.Drawing.Color.White;
            btnDurdur.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnDurdur.IconSize = 24;
            btnDurdur.Location = new System.Drawing.Point(445, 462);
            btnDurdur.Name = "btnDurdur";
            btnDurdur.Size = new System.Drawing.Size(246, 40);
            btnDurdur.Style = ElroRa.RJControls.ControlStyle.Solid;
            btnDurdur.TabIndex = 16;
            btnDurdur.Text = "Durdur";
            btnDurdur.UseVisualStyleBackColor = false;
            btnDurdur.Click += btnDurdur_Click;
            // 
            // btnChromeAc
            // 
            btnChromeAc.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnChromeAc.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnChromeAc.BorderRadius = 10;
            btnChromeAc.BorderSize = 1;
            btnChromeAc.Design = ElroRa.RJControls.ButtonDesign.Normal;
            btnChromeAc.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            btnChromeAc.FlatAppearance.BorderSize = 0;
            btnChromeAc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(78, 91, 199);
            btnChromeAc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(73, 85, 186);
            btnChromeAc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChromeAc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnChromeAc.ForeColor = System.Drawing.Color.White;
            btnChromeAc.IconChar = FontAwesome.Sharp.IconChar.None;
            btnChromeAc.IconColor = System.Drawing.Color.White;
            btnChromeAc.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnChromeAc.IconSize = 24;
            btnChromeAc.Location = new System.Drawing.Point(19, 462);
            btnChromeAc.Name = "btnChromeAc";
            btnChromeAc.Size = new System.Drawing.Size(401, 40);
            btnChromeAc.Style = ElroRa.RJControls.ControlStyle.Solid;
            btnChromeAc.TabIndex = 17;
            btnChromeAc.Text = "Chrome Aç";
            btnChromeAc.UseVisualStyleBackColor = false;
            btnChromeAc.Click += btnChromeAc_Click;
            // 
            // dtpStartDate
            // 
            dtpStartDate.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            dtpStartDate.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            dtpStartDate.BorderRadius = 10;
            dtpStartDate.BorderSize = 1;
            dtpStartDate.CustomFormat = null;
            dtpStartDate.Customizable = false;
            dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            dtpStartDate.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            dtpStartDate.Location = new System.Drawing.Point(445, 113);
            dtpStartDate.MinimumSize = new System.Drawing.Size(120, 25);
            dtpStartDate.Name = "dtpStartDate";
            dtpStartDate.Padding = new System.Windows.Forms.Padding(2);
            dtpStartDate.Size = new System.Drawing.Size(226, 32);
            dtpStartDate.Style = ElroRa.RJControls.ControlStyle.Glass;
            dtpStartDate.TabIndex = 21;
            dtpStartDate.Value = new System.DateTime(2020, 12, 27, 13, 40, 35, 574);
            // 
            // dtpEndDate
            // 
            dtpEndDate.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            dtpEndDate.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            dtpEndDate.BorderRadius = 10;
            dtpEndDate.BorderSize = 1;
            dtpEndDate.CustomFormat = null;
            dtpEndDate.Customizable = false;
            dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            dtpEndDate.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            dtpEndDate.Location = new System.Drawing.Point(677, 113);
            dtpEndDate.MinimumSize = new System.Drawing.Size(120, 25);
            dtpEndDate.Name = "dtpEndDate";
            dtpEndDate.Padding = new System.Windows.Forms.Padding(2);
            dtpEndDate.Size = new System.Drawing.Size(226, 32);
            dtpEndDate.Style = ElroRa.RJControls.ControlStyle.Glass;
            dtpEndDate.TabIndex = 22;
            dtpEndDate.Value = new System.DateTime(2024, 8, 10, 0, 0, 0, 0);
            // 
            // rjLabel11
            // 
            rjLabel11.AutoSize = true;
            rjLabel11.Font = new System.Drawing.Font("Verdana", 12F);
            rjLabel11.ForeColor = System.Drawing.Color.FromArgb(105, 103, 105);
            rjLabel11.LinkLabel = false;
            rjLabel11.Location = new System.Drawing.Point(454, 81);
            rjLabel11.Name = "rjLabel11";
            rjLabel11.Size = new System.Drawing.Size(194, 18);
            rjLabel11.Style = ElroRa.RJControls.LabelStyle.Subtitle;
            rjLabel11.TabIndex = 23;
            rjLabel11.Text = "Başlangıç Tarihi Giriniz";
            // 
            // rjLabel3
            // 
            rjLabel3.AutoSize = true;
            rjLabel3.Font = new System.Drawing.Font("Verdana", 12F);
            rjLabel3.ForeColor = System.Drawing.Color.FromArgb(105, 103, 105);
            rjLabel3.LinkLabel = false;
            rjLabel3.Location = new System.Drawing.Point(700, 81);
            rjLabel3.Name = "rjLabel3";
            rjLabel3.Size = new System.Drawing.Size(153, 18);
            rjLabel3.Style = ElroRa.RJControls.LabelStyle.Subtitle;
            rjLabel3.TabIndex = 24;
            rjLabel3.Text = "Bitiş Tarihi Giriniz";
            // 
            // rjLabel4
            // 
            rjLabel4.AutoSize = true;
            rjLabel4.Font = new System.Drawing.Font("Verdana", 12F);
            rjLabel4.ForeColor = System.Drawing.Color.FromArgb(105, 103, 105);
            rjLabel4.LinkLabel = false;
            rjLabel4.Location = new System.Drawing.Point(455, 163);
            rjLabel4.Name = "rjLabel4";
            rjLabel4.Size = new System.Drawing.Size(176, 18);
            rjLabel4.Style = ElroRa.RJControls.LabelStyle.Subtitle;
            rjLabel4.TabIndex = 37;
            rjLabel4.Text = "Her kaç butonda bir:";
            // 
            // rjLabel5
            // 
            rjLabel5.AutoSize = true;
            rjLabel5.Font = new System.Drawing.Font("Verdana", 12F);
            rjLabel5.ForeColor = System.Drawing.Color.FromArgb(105, 103, 105);
            rjLabel5.LinkLabel = false;
            rjLabel5.Location = new System.Drawing.Point(455, 237);
            rjLabel5.Name = "rjLabel5";
            rjLabel5.Size = new System.Drawing.Size(179, 18);
            rjLabel5.Style = ElroRa.RJControls.LabelStyle.Subtitle;
            rjLabel5.TabIndex = 38;
            rjLabel5.Text = "Bekleme süresi (sn):";
            // 
            // cmbOlcumAletleri
            // 
            cmbOlcumAletleri.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            cmbOlcumAletleri.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbOlcumAletleri.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            cmbOlcumAletleri.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            cmbOlcumAletleri.BorderRadius = 10;
            cmbOlcumAletleri.BorderSize = 1;
            cmbOlcumAletleri.Customizable = false;
            cmbOlcumAletleri.DataSource = null;
            cmbOlcumAletleri.DropDownBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            cmbOlcumAletleri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cmbOlcumAletleri.DropDownTextColor = System.Drawing.Color.FromArgb(132, 129, 132);
            cmbOlcumAletleri.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            cmbOlcumAletleri.Location = new System.Drawing.Point(457, 330);
            cmbOlcumAletleri.Name = "cmbOlcumAletleri";
            cmbOlcumAletleri.Padding = new System.Windows.Forms.Padding(2);
            cmbOlcumAletleri.SelectedIndex = -1;
            cmbOlcumAletleri.Size = new System.Drawing.Size(200, 32);
            cmbOlcumAletleri.Style = ElroRa.RJControls.ControlStyle.Glass;
            cmbOlcumAletleri.TabIndex = 39;
            cmbOlcumAletleri.Texts = "";
            // 
            // cmbOlcumAletleri2
            // 
            cmbOlcumAletleri2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            cmbOlcumAletleri2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbOlcumAletleri2.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            cmbOlcumAletleri2.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            cmbOlcumAletleri2.BorderRadius = 10;
            cmbOlcumAletleri2.BorderSize = 1;
            cmbOlcumAletleri2.Customizable = false;
            cmbOlcumAletleri2.DataSource = null;
            cmbOlcumAletleri2.DropDownBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            cmbOlcumAletleri2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cmbOlcumAletleri2.DropDownTextColor = System.Drawing.Color.FromArgb(132, 129, 132);
            cmbOlcumAletleri2.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            cmbOlcumAletleri2.Location = new System.Drawing.Point(457, 406);
            cmbOlcumAletleri2.Name = "cmbOlcumAletleri2";
            cmbOlcumAletleri2.Padding = new System.Windows.Forms.Padding(2);
            cmbOlcumAletleri2.SelectedIndex = -1;
            cmbOlcumAletleri2.Size = new System.Drawing.Size(200, 32);
            cmbOlcumAletleri2.Style = ElroRa.RJControls.ControlStyle.Glass;
            cmbOlcumAletleri2.TabIndex = 40;
            cmbOlcumAletleri2.Texts = "";
            // 
            // rjLabel6
            // 
            rjLabel6.AutoSize = true;
            rjLabel6.Font = new System.Drawing.Font("Verdana", 12F);
            rjLabel6.ForeColor = System.Drawing.Color.FromArgb(105, 103, 105);
            rjLabel6.LinkLabel = false;
            rjLabel6.Location = new System.Drawing.Point(457, 303);
            rjLabel6.Name = "rjLabel6";
            rjLabel6.Size = new System.Drawing.Size(104, 18);
            rjLabel6.Style = ElroRa.RJControls.LabelStyle.Subtitle;
            rjLabel6.TabIndex = 41;
            rjLabel6.Text = "Multitester:";
            // 
            // rjLabel7
            // 
            rjLabel7.AutoSize = true;
            rjLabel7.Font = new System.Drawing.Font("Verdana", 12F);
            rjLabel7.ForeColor = System.Drawing.Color.FromArgb(105, 103, 105);
            rjLabel7.LinkLabel = false;
            rjLabel7.Location = new System.Drawing.Point(457, 382);
            rjLabel7.Name = "rjLabel7";
            rjLabel7.Size = new System.Drawing.Size(234, 18);
            rjLabel7.Style = ElroRa.RJControls.LabelStyle.Subtitle;
            rjLabel7.TabIndex = 42;
            rjLabel7.Text = "Çok Fonsiyonlu Test Cihazı:";
            // 
            // txtIntervalCount
            // 
            txtIntervalCount._Customizable = false;
            txtIntervalCount.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            txtIntervalCount.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            txtIntervalCount.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            txtIntervalCount.BorderRadius = 0;
            txtIntervalCount.BorderSize = 1;
            txtIntervalCount.Font = new System.Drawing.Font("Verdana", 9.5F);
            txtIntervalCount.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            txtIntervalCount.Location = new System.Drawing.Point(457, 184);
            txtIntervalCount.MultiLine = false;
            txtIntervalCount.Name = "txtIntervalCount";
            txtIntervalCount.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            txtIntervalCount.PasswordChar = false;
            txtIntervalCount.PlaceHolderColor = System.Drawing.Color.DarkGray;
            txtIntervalCount.PlaceHolderText = "";
            txtIntervalCount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtIntervalCount.Size = new System.Drawing.Size(200, 31);
            txtIntervalCount.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            txtIntervalCount.TabIndex = 43;
            txtIntervalCount.Text = "1";
            // 
            // txtWaitTime
            // 
            txtWaitTime._Customizable = false;
            txtWaitTime.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            txtWaitTime.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            txtWaitTime.BorderFocusColor = System.Drawing.Color.FromArgb(108, 120, 218);
            txtWaitTime.BorderRadius = 0;
            txtWaitTime.BorderSize = 1;
            txtWaitTime.Font = new System.Drawing.Font("Verdana", 9.5F);
            txtWaitTime.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            txtWaitTime.Location = new System.Drawing.Point(457, 258);
            txtWaitTime.MultiLine = false;
            txtWaitTime.Name = "txtWaitTime";
            txtWaitTime.Padding = new System.Windows.Forms.Padding(10, 7, 10, 7);
            txtWaitTime.PasswordChar = false;
            txtWaitTime.PlaceHolderColor = System.Drawing.Color.DarkGray;
            txtWaitTime.PlaceHolderText = "";
            txtWaitTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtWaitTime.Size = new System.Drawing.Size(200, 31);
            txtWaitTime.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            txtWaitTime.TabIndex = 44;
            txtWaitTime.Text = "5";
            // 
            // FormPat
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            BorderSize = 1;
            Caption = "Pat İşlemleri Formu";
            ClientSize = new System.Drawing.Size(960, 560);
            FormIcon = FontAwesome.Sharp.IconChar.Clone;
            Name = "FormPat";
            Padding = new System.Windows.Forms.Padding(1);
            Text = "Pat İşlemleri Formu";
            Load += FormPat_Load;
            pnlClientArea.ResumeLayout(false);
            pnlClientArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)rjDataGridView2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private ElroRa.RJControls.RJLabel rjLabel2;
        private ElroRa.RJControls.RJLabel rjLabel1;
        private ElroRa.RJControls.RJDataGridView rjDataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1;
        private ElroRa.RJControls.RJComboBox cmbAltBirim;
        private ElroRa.RJControls.RJComboBox cmbEkipmanAlt;
        private ElroRa.RJControls.RJComboBox comboBoxLokasyon;
        private ElroRa.RJControls.RJComboBox formDurumu;
        private ElroRa.RJControls.RJComboBox comboBoxFormlar;
        private ElroRa.RJControls.RJComboBox comboBoxNames;
        private ElroRa.RJControls.RJButton btnChromeAc;
        private ElroRa.RJControls.RJButton btnDurdur;
        private ElroRa.RJControls.RJButton btnKlasorAc;
        private ElroRa.RJControls.RJButton btnAutoSelect;
        private ElroRa.RJControls.RJButton btnStart;
        private ElroRa.RJControls.RJDatePicker dtpEndDate;
        private ElroRa.RJControls.RJDatePicker dtpStartDate;
        private ElroRa.RJControls.RJLabel rjLabel3;
        private ElroRa.RJControls.RJLabel rjLabel11;
        private System.Windows.Forms.TextBox rjTextBox1;
        private ElroRa.RJControls.RJLabel rjLabel5;
        private ElroRa.RJControls.RJLabel rjLabel4;
        private ElroRa.RJControls.RJComboBox cmbOlcumAletleri;
        private ElroRa.RJControls.RJComboBox cmbOlcumAletleri2;
        private ElroRa.RJControls.RJLabel rjLabel7;
        private ElroRa.RJControls.RJLabel rjLabel6;
        private ElroRa.RJControls.RJTextBox txtWaitTime;
        private ElroRa.RJControls.RJTextBox txtIntervalCount;
    }
}
