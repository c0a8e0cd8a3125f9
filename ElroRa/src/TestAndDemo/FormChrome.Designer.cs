using System.Drawing;
using System.Windows.Forms;
using FontAwesome.Sharp;
using ElroRa.RJControls;

namespace ElroRa.TestAndDemo
{
    partial class FormChrome
    {
        private System.ComponentModel.IContainer components = null;

        private RJLabel rjLabel2;
        private RJLabel rjLabel1;
        private RJDataGridView lstFields;
        private DataGridViewTextBoxColumn dataGridView1;
        private RJButton buttonDeselectAll;
        private RJButton buttonSelectAll;
        private TextBox textBoxCarpanDegeri;
        private TextBox TmsDeger;
        private TextBox textBoxChromeStartRow;
        private CheckedListBox checkedListBox1;
        private RJButton button1;
        private RJButton button2;
        private RJButton btnOpenExcel;
        private RJDataGridView lstLog;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private TextBox textBoxOlcum;
        private TextBox textBoxSinirDeger;
        private TextBox textBoxAcmaTipi;
        private TextBox textBoxKacakAkimRolesi;
        private TextBox textBoxOlcumYapilanYer;
        private TextBox textBoxInA;
        private TextBox textBoxKorumaIletkeniKesiti;
        private TextBox textBoxEtiketAdi;
        private TextBox txtCarpanDegeri;
        private TextBox txtLnA;
        private RJButton button3;
        private RJButton btnAddField;
        private RJRadioButton rbtnBelirliLnA;
        private RJRadioButton rbtnSatirAraligi;
        private TextBox sınırDegerTxtBox;
        private RJLabel rjLabel4;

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
            DataGridViewCellStyle fieldsHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle fieldsRowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle fieldsRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle logHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle logRowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle logRowsStyle = new DataGridViewCellStyle();
            rjLabel2 = new RJLabel();
            rjLabel1 = new RJLabel();
            lstFields = new RJDataGridView();
            dataGridView1 = new DataGridViewTextBoxColumn();
            buttonSelectAll = new RJButton();
            buttonDeselectAll = new RJButton();
            TmsDeger = new TextBox();
            textBoxCarpanDegeri = new TextBox();
            textBoxChromeStartRow = new TextBox();
            checkedListBox1 = new CheckedListBox();
            lstLog = new RJDataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            btnOpenExcel = new RJButton();
            button2 = new RJButton();
            button1 = new RJButton();
            txtLnA = new TextBox();
            txtCarpanDegeri = new TextBox();
            textBoxEtiketAdi = new TextBox();
            textBoxKorumaIletkeniKesiti = new TextBox();
            textBoxInA = new TextBox();
            textBoxOlcumYapilanYer = new TextBox();
            textBoxKacakAkimRolesi = new TextBox();
            textBoxAcmaTipi = new TextBox();
            textBoxSinirDeger = new TextBox();
            textBoxOlcum = new TextBox();
            rbtnSatirAraligi = new RJRadioButton();
            rbtnBelirliLnA = new RJRadioButton();
            button3 = new RJButton();
            btnAddField = new RJButton();
            sınırDegerTxtBox = new TextBox();
            rjLabel4 = new RJLabel();
            pnlClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lstFields).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstLog).BeginInit();
            SuspendLayout();
            // 
            // pnlClientArea
            // 
            pnlClientArea.BackColor = Color.FromArgb(240, 245, 249);
            pnlClientArea.Controls.Add(rjLabel4);
            pnlClientArea.Controls.Add(sınırDegerTxtBox);
            pnlClientArea.Controls.Add(button3);
            pnlClientArea.Controls.Add(btnAddField);
            pnlClientArea.Controls.Add(rbtnBelirliLnA);
            pnlClientArea.Controls.Add(rbtnSatirAraligi);
            pnlClientArea.Controls.Add(textBoxOlcum);
            pnlClientArea.Controls.Add(textBoxSinirDeger);
            pnlClientArea.Controls.Add(textBoxAcmaTipi);
            pnlClientArea.Controls.Add(textBoxKacakAkimRolesi);
            pnlClientArea.Controls.Add(textBoxOlcumYapilanYer);
            pnlClientArea.Controls.Add(textBoxInA);
            pnlClientArea.Controls.Add(textBoxKorumaIletkeniKesiti);
            pnlClientArea.Controls.Add(textBoxEtiketAdi);
            pnlClientArea.Controls.Add(txtCarpanDegeri);
            pnlClientArea.Controls.Add(txtLnA);
            pnlClientArea.Controls.Add(button1);
            pnlClientArea.Controls.Add(button2);
            pnlClientArea.Controls.Add(btnOpenExcel);
            pnlClientArea.Controls.Add(lstLog);
            pnlClientArea.Controls.Add(checkedListBox1);
            pnlClientArea.Controls.Add(textBoxChromeStartRow);
            pnlClientArea.Controls.Add(textBoxCarpanDegeri);
            pnlClientArea.Controls.Add(TmsDeger);
            pnlClientArea.Controls.Add(buttonDeselectAll);
            pnlClientArea.Controls.Add(buttonSelectAll);
            pnlClientArea.Controls.Add(lstFields);
            pnlClientArea.Controls.Add(rjLabel2);
            pnlClientArea.Controls.Add(rjLabel1);
            pnlClientArea.Location = new Point(1, 41);
            pnlClientArea.Size = new Size(958, 518);
            // 
            // rjLabel2
            // 
            rjLabel2.AutoSize = true;
            rjLabel2.Cursor = Cursors.Arrow;
            rjLabel2.Font = new Font("Verdana", 9.5F);
            rjLabel2.ForeColor = Color.FromArgb(132, 129, 132);
            rjLabel2.LinkLabel = false;
            rjLabel2.Location = new Point(19, 28);
            rjLabel2.MaximumSize = new Size(900, 0);
            rjLabel2.Name = "rjLabel2";
            rjLabel2.Size = new Size(249, 16);
            rjLabel2.Style = LabelStyle.Normal;
            rjLabel2.TabIndex = 4;
            rjLabel2.Text = "Bu formda Web işlemleri yapabilirsiniz\r\n";
            // 
            // rjLabel1
            // 
            rjLabel1.AutoSize = true;
            rjLabel1.Cursor = Cursors.Arrow;
            rjLabel1.Font = new Font("Verdana", 14F);
            rjLabel1.ForeColor = Color.FromArgb(83, 97, 212);
            rjLabel1.LinkLabel = false;
            rjLabel1.Location = new Point(18, 5);
            rjLabel1.Name = "rjLabel1";
            rjLabel1.Size = new Size(210, 23);
            rjLabel1.Style = LabelStyle.Title;
            rjLabel1.TabIndex = 3;
            rjLabel1.Text = "Web İşlemleri Formu";
            // 
            // lstFields
            // 
            lstFields.AllowUserToAddRows = false;
            lstFields.AllowUserToResizeRows = false;
            lstFields.AlternatingRowsColor = Color.Empty;
            lstFields.AlternatingRowsColorApply = true;
            lstFields.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lstFields.BackgroundColor = Color.FromArgb(250, 252, 253);
            lstFields.BorderRadius = 15;
            lstFields.BorderStyle = BorderStyle.None;
            lstFields.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            lstFields.ColumnHeaderColor = Color.MediumPurple;
            lstFields.ColumnHeaderFont = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstFields.ColumnHeaderHeight = 40;
            lstFields.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            fieldsHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            fieldsHeaderStyle.BackColor = Color.MediumPurple;
            fieldsHeaderStyle.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fieldsHeaderStyle.ForeColor = Color.White;
            fieldsHeaderStyle.Padding = new Padding(15, 0, 0, 0);
            fieldsHeaderStyle.WrapMode = DataGridViewTriState.True;
            lstFields.ColumnHeadersDefaultCellStyle = fieldsHeaderStyle;
            lstFields.ColumnHeadersHeight = 40;
            lstFields.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            lstFields.ColumnHeaderTextColor = Color.White;
            lstFields.Columns.AddRange(new DataGridViewColumn[] { dataGridView1 });
            lstFields.ColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lstFields.Customizable = false;
            lstFields.DgvBackColor = Color.FromArgb(250, 252, 253);
            lstFields.EnableHeadersVisualStyles = false;
            lstFields.GridColor = Color.FromArgb(224, 224, 224);
            lstFields.Location = new Point(304, 72);
            lstFields.Name = "lstFields";
            lstFields.ReadOnly = true;
            lstFields.RightToLeft = RightToLeft.No;
            lstFields.RowHeaderColor = Color.WhiteSmoke;
            lstFields.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            fieldsRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            fieldsRowHeaderStyle.BackColor = Color.WhiteSmoke;
            fieldsRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fieldsRowHeaderStyle.ForeColor = Color.White;
            fieldsRowHeaderStyle.SelectionBackColor = Color.FromArgb(213, 199, 241);
            fieldsRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            fieldsRowHeaderStyle.WrapMode = DataGridViewTriState.False;
            lstFields.RowHeadersDefaultCellStyle = fieldsRowHeaderStyle;
            lstFields.RowHeadersVisible = false;
            lstFields.RowHeadersWidth = 30;
            lstFields.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            lstFields.RowHeight = 40;
            lstFields.RowsColor = Color.FromArgb(250, 252, 253);
            fieldsRowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            fieldsRowsStyle.BackColor = Color.FromArgb(250, 252, 253);
            fieldsRowsStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fieldsRowsStyle.ForeColor = Color.Gray;
            fieldsRowsStyle.Padding = new Padding(15, 0, 0, 0);
            fieldsRowsStyle.SelectionBackColor = Color.FromArgb(213, 199, 241);
            fieldsRowsStyle.SelectionForeColor = Color.Gray;
            lstFields.RowsDefaultCellStyle = fieldsRowsStyle;
            lstFields.RowsTextColor = Color.Gray;
            lstFields.RowTemplate.Height = 40;
            lstFields.SelectionBackColor = Color.FromArgb(213, 199, 241);
            lstFields.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            lstFields.SelectionTextColor = Color.Gray;
            lstFields.Size = new Size(303, 150);
            lstFields.TabIndex = 6;
            // 
            // dataGridView1
            // 
            dataGridView1.HeaderText = "Log";
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            // 
            // buttonSelectAll
            // 
            buttonSelectAll.BackColor = Color.FromArgb(83, 97, 212);
            buttonSelectAll.BorderColor = Color.FromArgb(83, 97, 212);
            buttonSelectAll.BorderRadius = 10;
            buttonSelectAll.BorderSize = 1;
            buttonSelectAll.Design = ButtonDesign.Normal;
            buttonSelectAll.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            buttonSelectAll.FlatAppearance.BorderSize = 0;
            buttonSelectAll.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            buttonSelectAll.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            buttonSelectAll.FlatStyle = FlatStyle.Flat;
            buttonSelectAll.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonSelectAll.ForeColor = Color.White;
            buttonSelectAll.IconChar = IconChar.None;
            buttonSelectAll.IconColor = Color.White;
            buttonSelectAll.IconFont = IconFont.Auto;
            buttonSelectAll.IconSize = 24;
            buttonSelectAll.Location = new Point(22, 240);
            buttonSelectAll.Name = "buttonSelectAll";
            buttonSelectAll.Size = new Size(95, 40);
            buttonSelectAll.Style = ControlStyle.Solid;
            buttonSelectAll.TabIndex = 13;
            buttonSelectAll.Text = "Tümünü Seç";
            buttonSelectAll.UseVisualStyleBackColor = false;
            buttonSelectAll.Click += buttonSelectAll_Click;
            // 
            // buttonDeselectAll
            // 
            buttonDeselectAll.BackColor = Color.FromArgb(83, 97, 212);
            buttonDeselectAll.BorderColor = Color.FromArgb(83, 97, 212);
            buttonDeselectAll.BorderRadius = 10;
            buttonDeselectAll.BorderSize = 1;
            buttonDeselectAll.Design = ButtonDesign.Normal;
            buttonDeselectAll.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            buttonDeselectAll.FlatAppearance.BorderSize = 0;
            buttonDeselectAll.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            buttonDeselectAll.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            buttonDeselectAll.FlatStyle = FlatStyle.Flat;
            buttonDeselectAll.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonDeselectAll.ForeColor = Color.White;
            buttonDeselectAll.IconChar = IconChar.None;
            buttonDeselectAll.IconColor = Color.White;
            buttonDeselectAll.IconFont = IconFont.Auto;
            buttonDeselectAll.IconSize = 24;
            buttonDeselectAll.Location = new Point(162, 240);
            buttonDeselectAll.Name = "buttonDeselectAll";
            buttonDeselectAll.Size = new Size(99, 40);
            buttonDeselectAll.Style = ControlStyle.Solid;
            buttonDeselectAll.TabIndex = 14;
            buttonDeselectAll.Text = "Seçimi Kaldır";
            buttonDeselectAll.UseVisualStyleBackColor = false;
            buttonDeselectAll.Click += buttonDeselectAll_Click;
            // 
            // TmsDeger
            // 
            TmsDeger.BackColor = Color.FromArgb(240, 245, 249);
            TmsDeger.BorderStyle = BorderStyle.FixedSingle;
            TmsDeger.Location = new Point(324, 371);
            TmsDeger.Name = "TmsDeger";
            TmsDeger.Size = new Size(264, 22);
            TmsDeger.TabIndex = 35;
            TmsDeger.Text = "300 mA Toroidal";
            // 
            // textBoxCarpanDegeri
            // 
            textBoxCarpanDegeri.BackColor = Color.FromArgb(240, 245, 249);
            textBoxCarpanDegeri.BorderStyle = BorderStyle.FixedSingle;
            textBoxCarpanDegeri.Location = new Point(324, 344);
            textBoxCarpanDegeri.Name = "textBoxCarpanDegeri";
            textBoxCarpanDegeri.Size = new Size(264, 22);
            textBoxCarpanDegeri.TabIndex = 36;
            // 
            // textBoxChromeStartRow
            // 
            textBoxChromeStartRow.BackColor = Color.FromArgb(240, 245, 249);
            textBoxChromeStartRow.BorderStyle = BorderStyle.FixedSingle;
            textBoxChromeStartRow.Location = new Point(324, 464);
            textBoxChromeStartRow.Name = "textBoxChromeStartRow";
            textBoxChromeStartRow.Size = new Size(264, 22);
            textBoxChromeStartRow.TabIndex = 40;
            // 
            // checkedListBox1
            // 
            checkedListBox1.FormattingEnabled = true;
            checkedListBox1.Location = new Point(22, 72);
            checkedListBox1.Name = "checkedListBox1";
            checkedListBox1.Size = new Size(255, 157);
            checkedListBox1.TabIndex = 42;
            // 
            // lstLog
            // 
            lstLog.AllowUserToAddRows = false;
            lstLog.AllowUserToResizeRows = false;
            lstLog.AlternatingRowsColor = Color.Empty;
            lstLog.AlternatingRowsColorApply = true;
            lstLog.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lstLog.BackgroundColor = Color.FromArgb(250, 252, 253);
            lstLog.BorderRadius = 15;
            lstLog.BorderStyle = BorderStyle.None;
            lstLog.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            lstLog.ColumnHeaderColor = Color.MediumPurple;
            lstLog.ColumnHeaderFont = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstLog.ColumnHeaderHeight = 40;
            lstLog.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            logHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            logHeaderStyle.BackColor = Color.MediumPurple;
            logHeaderStyle.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            logHeaderStyle.ForeColor = Color.White;
            logHeaderStyle.Padding = new Padding(15, 0, 0, 0);
            logHeaderStyle.WrapMode = DataGridViewTriState.True;
            lstLog.ColumnHeadersDefaultCellStyle = logHeaderStyle;
            lstLog.ColumnHeadersHeight = 40;
            lstLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            lstLog.ColumnHeaderTextColor = Color.White;
            lstLog.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1 });
            lstLog.ColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lstLog.Customizable = false;
            lstLog.DgvBackColor = Color.FromArgb(250, 252, 253);
            lstLog.EnableHeadersVisualStyles = false;
            lstLog.GridColor = Color.FromArgb(224, 224, 224);
            lstLog.Location = new Point(639, 72);
            lstLog.Name = "lstLog";
            lstLog.ReadOnly = true;
            lstLog.RightToLeft = RightToLeft.No;
            lstLog.RowHeaderColor = Color.WhiteSmoke;
            lstLog.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            logRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            logRowHeaderStyle.BackColor = Color.WhiteSmoke;
            logRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            logRowHeaderStyle.ForeColor = Color.White;
            logRowHeaderStyle.SelectionBackColor = Color.FromArgb(213, 199, 241);
            logRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            logRowHeaderStyle.WrapMode = DataGridViewTriState.False;
            lstLog.RowHeadersDefaultCellStyle = logRowHeaderStyle;
            lstLog.RowHeadersVisible = false;
            lstLog.RowHeadersWidth = 30;
            lstLog.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            lstLog.RowHeight = 40;
            lstLog.RowsColor = Color.FromArgb(250, 252, 253);
            logRowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            logRowsStyle.BackColor = Color.FromArgb(250, 252, 253);
            logRowsStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            logRowsStyle.ForeColor = Color.Gray;
            logRowsStyle.Padding = new Padding(15, 0, 0, 0);
            logRowsStyle.SelectionBackColor = Color.FromArgb(213, 199, 241);
            logRowsStyle.SelectionForeColor = Color.Gray;
            lstLog.RowsDefaultCellStyle = logRowsStyle;
            lstLog.RowsTextColor = Color.Gray;
            lstLog.RowTemplate.Height = 40;
            lstLog.SelectionBackColor = Color.FromArgb(213, 199, 241);
            lstLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            lstLog.SelectionTextColor = Color.Gray;
            lstLog.Size = new Size(303, 150);
            lstLog.TabIndex = 43;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.HeaderText = "Log";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // btnOpenExcel
            // 
            btnOpenExcel.BackColor = Color.FromArgb(83, 97, 212);
            btnOpenExcel.BorderColor = Color.FromArgb(83, 97, 212);
            btnOpenExcel.BorderRadius = 10;
            btnOpenExcel.BorderSize = 1;
            btnOpenExcel.Design = ButtonDesign.Normal;
            btnOpenExcel.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            btnOpenExcel.FlatAppearance.BorderSize = 0;
            btnOpenExcel.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            btnOpenExcel.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            btnOpenExcel.FlatStyle = FlatStyle.Flat;
            btnOpenExcel.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOpenExcel.ForeColor = Color.White;
            btnOpenExcel.IconChar = IconChar.None;
            btnOpenExcel.IconColor = Color.White;
            btnOpenExcel.IconFont = IconFont.Auto;
            btnOpenExcel.IconSize = 24;
            btnOpenExcel.Location = new Point(22, 313);
            btnOpenExcel.Name = "btnOpenExcel";
            btnOpenExcel.Size = new Size(133, 40);
            btnOpenExcel.Style = ControlStyle.Solid;
            btnOpenExcel.TabIndex = 44;
            btnOpenExcel.Text = "Metin Dosyasını Aç";
            btnOpenExcel.UseVisualStyleBackColor = false;
            btnOpenExcel.Click += btnOpenExcel_Click;
            // 
            // button2
            // 
            button2.BackColor = Color.FromArgb(83, 97, 212);
            button2.BorderColor = Color.FromArgb(83, 97, 212);
            button2.BorderRadius = 10;
            button2.BorderSize = 1;
            button2.Design = ButtonDesign.Normal;
            button2.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            button2.FlatAppearance.BorderSize = 0;
            button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            button2.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            button2.FlatStyle = FlatStyle.Flat;
            button2.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button2.ForeColor = Color.White;
            button2.IconChar = IconChar.None;
            button2.IconColor = Color.White;
            button2.IconFont = IconFont.Auto;
            button2.IconSize = 24;
            button2.Location = new Point(22, 361);
            button2.Name = "button2";
            button2.Size = new Size(133, 40);
            button2.Style = ControlStyle.Solid;
            button2.TabIndex = 45;
            button2.Text = "Chrome Aç";
            button2.UseVisualStyleBackColor = false;
            button2.Click += button2_Click;
            // 
            // button1
            // 
            button1.BackColor = Color.FromArgb(83, 97, 212);
            button1.BorderColor = Color.FromArgb(83, 97, 212);
            button1.BorderRadius = 10;
            button1.BorderSize = 1;
            button1.Design = ButtonDesign.Normal;
            button1.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.White;
            button1.IconChar = IconChar.None;
            button1.IconColor = Color.White;
            button1.IconFont = IconFont.Auto;
            button1.IconSize = 24;
            button1.Location = new Point(22, 407);
            button1.Name = "button1";
            button1.Size = new Size(133, 40);
            button1.Style = ControlStyle.Solid;
            button1.TabIndex = 46;
            button1.Text = "Başlat";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // txtLnA
            // 
            txtLnA.BackColor = Color.FromArgb(240, 245, 249);
            txtLnA.BorderStyle = BorderStyle.FixedSingle;
            txtLnA.Location = new Point(324, 277);
            txtLnA.Name = "txtLnA";
            txtLnA.Size = new Size(100, 22);
            txtLnA.TabIndex = 47;
            // 
            // txtCarpanDegeri
            // 
            txtCarpanDegeri.BackColor = Color.FromArgb(240, 245, 249);
            txtCarpanDegeri.BorderStyle = BorderStyle.FixedSingle;
            txtCarpanDegeri.Location = new Point(488, 277);
            txtCarpanDegeri.Name = "txtCarpanDegeri";
            txtCarpanDegeri.Size = new Size(100, 22);
            txtCarpanDegeri.TabIndex = 48;
            // 
            // textBoxEtiketAdi
            // 
            textBoxEtiketAdi.BackColor = Color.FromArgb(240, 245, 249);
            textBoxEtiketAdi.BorderStyle = BorderStyle.FixedSingle;
            textBoxEtiketAdi.Location = new Point(176, 323);
            textBoxEtiketAdi.Name = "textBoxEtiketAdi";
            textBoxEtiketAdi.Size = new Size(33, 22);
            textBoxEtiketAdi.TabIndex = 51;
            textBoxEtiketAdi.Text = "A";
            // 
            // textBoxKorumaIletkeniKesiti
            // 
            textBoxKorumaIletkeniKesiti.BackColor = Color.FromArgb(240, 245, 249);
            textBoxKorumaIletkeniKesiti.BorderStyle = BorderStyle.FixedSingle;
            textBoxKorumaIletkeniKesiti.Location = new Point(176, 351);
            textBoxKorumaIletkeniKesiti.Name = "textBoxKorumaIletkeniKesiti";
            textBoxKorumaIletkeniKesiti.Size = new Size(33, 22);
            textBoxKorumaIletkeniKesiti.TabIndex = 52;
            textBoxKorumaIletkeniKesiti.Text = "C";
            // 
            // textBoxInA
            // 
            textBoxInA.BackColor = Color.FromArgb(240, 245, 249);
            textBoxInA.BorderStyle = BorderStyle.FixedSingle;
            textBoxInA.Location = new Point(176, 379);
            textBoxInA.Name = "textBoxInA";
            textBoxInA.Size = new Size(33, 22);
            textBoxInA.TabIndex = 53;
            textBoxInA.Text = "E";
            // 
            // textBoxOlcumYapilanYer
            // 
            textBoxOlcumYapilanYer.BackColor = Color.FromArgb(240, 245, 249);
            textBoxOlcumYapilanYer.BorderStyle = BorderStyle.FixedSingle;
            textBoxOlcumYapilanYer.Location = new Point(215, 323);
            textBoxOlcumYapilanYer.Name = "textBoxOlcumYapilanYer";
            textBoxOlcumYapilanYer.Size = new Size(33, 22);
            textBoxOlcumYapilanYer.TabIndex = 54;
            textBoxOlcumYapilanYer.Text = "B";
            // 
            // textBoxKacakAkimRolesi
            // 
            textBoxKacakAkimRolesi.BackColor = Color.FromArgb(240, 245, 249);
            textBoxKacakAkimRolesi.BorderStyle = BorderStyle.FixedSingle;
            textBoxKacakAkimRolesi.Location = new Point(215, 350);
            textBoxKacakAkimRolesi.Name = "textBoxKacakAkimRolesi";
            textBoxKacakAkimRolesi.Size = new Size(33, 22);
            textBoxKacakAkimRolesi.TabIndex = 55;
            textBoxKacakAkimRolesi.Text = "D";
            // 
            // textBoxAcmaTipi
            // 
            textBoxAcmaTipi.BackColor = Color.FromArgb(240, 245, 249);
            textBoxAcmaTipi.BorderStyle = BorderStyle.FixedSingle;
            textBoxAcmaTipi.Location = new Point(215, 378);
            textBoxAcmaTipi.Name = "textBoxAcmaTipi";
            textBoxAcmaTipi.Size = new Size(33, 22);
            textBoxAcmaTipi.TabIndex = 56;
            textBoxAcmaTipi.Text = "F";
            // 
            // textBoxSinirDeger
            // 
            textBoxSinirDeger.BackColor = Color.FromArgb(240, 245, 249);
            textBoxSinirDeger.BorderStyle = BorderStyle.FixedSingle;
            textBoxSinirDeger.Location = new Point(176, 408);
            textBoxSinirDeger.Name = "textBoxSinirDeger";
            textBoxSinirDeger.Size = new Size(33, 22);
            textBoxSinirDeger.TabIndex = 57;
            textBoxSinirDeger.Text = "G";
            // 
            // textBoxOlcum
            // 
            textBoxOlcum.BackColor = Color.FromArgb(240, 245, 249);
            textBoxOlcum.BorderStyle = BorderStyle.FixedSingle;
            textBoxOlcum.Location = new Point(215, 408);
            textBoxOlcum.Name = "textBoxOlcum";
            textBoxOlcum.Size = new Size(33, 22);
            textBoxOlcum.TabIndex = 58;
            textBoxOlcum.Text = "J";
            // 
            // rbtnSatirAraligi
            // 
            rbtnSatirAraligi.AutoSize = true;
            rbtnSatirAraligi.Checked = true;
            rbtnSatirAraligi.CheckedColor = Color.FromArgb(83, 97, 212);
            rbtnSatirAraligi.Cursor = Cursors.Hand;
            rbtnSatirAraligi.Customizable = false;
            rbtnSatirAraligi.Font = new Font("Verdana", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbtnSatirAraligi.ForeColor = Color.FromArgb(132, 129, 132);
            rbtnSatirAraligi.Location = new Point(304, 235);
            rbtnSatirAraligi.MinimumSize = new Size(0, 21);
            rbtnSatirAraligi.Name = "rbtnSatirAraligi";
            rbtnSatirAraligi.Padding = new Padding(10, 0, 0, 0);
            rbtnSatirAraligi.Size = new Size(132, 21);
            rbtnSatirAraligi.TabIndex = 67;
            rbtnSatirAraligi.TabStop = true;
            rbtnSatirAraligi.Text = "Satır Aralığı Gir";
            rbtnSatirAraligi.UnCheckedColor = Color.FromArgb(104, 110, 134);
            rbtnSatirAraligi.UseVisualStyleBackColor = true;
            // 
            // rbtnBelirliLnA
            // 
            rbtnBelirliLnA.AutoSize = true;
            rbtnBelirliLnA.Checked = true;
            rbtnBelirliLnA.CheckedColor = Color.FromArgb(83, 97, 212);
            rbtnBelirliLnA.Cursor = Cursors.Hand;
            rbtnBelirliLnA.Customizable = false;
            rbtnBelirliLnA.Font = new Font("Verdana", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbtnBelirliLnA.ForeColor = Color.FromArgb(132, 129, 132);
            rbtnBelirliLnA.Location = new Point(445, 235);
            rbtnBelirliLnA.MinimumSize = new Size(0, 21);
            rbtnBelirliLnA.Name = "rbtnBelirliLnA";
            rbtnBelirliLnA.Padding = new Padding(10, 0, 0, 0);
            rbtnBelirliLnA.Size = new Size(224, 21);
            rbtnBelirliLnA.TabIndex = 68;
            rbtnBelirliLnA.TabStop = true;
            rbtnBelirliLnA.Text = "ln(A) Aynı olan Genel Çarpan";
            rbtnBelirliLnA.UnCheckedColor = Color.FromArgb(104, 110, 134);
            rbtnBelirliLnA.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            button3.BackColor = Color.FromArgb(83, 97, 212);
            button3.BorderColor = Color.FromArgb(83, 97, 212);
            button3.BorderRadius = 10;
            button3.BorderSize = 1;
            button3.Design = ButtonDesign.Normal;
            button3.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            button3.FlatAppearance.BorderSize = 0;
            button3.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            button3.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            button3.FlatStyle = FlatStyle.Flat;
            button3.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button3.ForeColor = Color.White;
            button3.IconChar = IconChar.None;
            button3.IconColor = Color.White;
            button3.IconFont = IconFont.Auto;
            button3.IconSize = 24;
            button3.Location = new Point(469, 313);
            button3.Name = "button3";
            button3.Size = new Size(119, 26);
            button3.Style = ControlStyle.Solid;
            button3.TabIndex = 70;
            button3.Text = "Sil";
            button3.UseVisualStyleBackColor = false;
            button3.Click += button3_Click;
            // 
            // btnAddField
            // 
            btnAddField.BackColor = Color.FromArgb(83, 97, 212);
            btnAddField.BorderColor = Color.FromArgb(83, 97, 212);
            btnAddField.BorderRadius = 10;
            btnAddField.BorderSize = 1;
            btnAddField.Design = ButtonDesign.Normal;
            btnAddField.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            btnAddField.FlatAppearance.BorderSize = 0;
            btnAddField.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            btnAddField.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            btnAddField.FlatStyle = FlatStyle.Flat;
            btnAddField.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAddField.ForeColor = Color.White;
            btnAddField.IconChar = IconChar.None;
            btnAddField.IconColor = Color.White;
            btnAddField.IconFont = IconFont.Auto;
            btnAddField.IconSize = 24;
            btnAddField.Location = new Point(324, 312);
            btnAddField.Name = "btnAddField";
            btnAddField.Size = new Size(139, 26);
            btnAddField.Style = ControlStyle.Solid;
            btnAddField.TabIndex = 69;
            btnAddField.Text = "Ekle";
            btnAddField.UseVisualStyleBackColor = false;
            btnAddField.Click += btnAddField_Click;
            // 
            // sınırDegerTxtBox
            // 
            sınırDegerTxtBox.BackColor = Color.FromArgb(240, 245, 249);
            sınırDegerTxtBox.BorderStyle = BorderStyle.FixedSingle;
            sınırDegerTxtBox.Location = new Point(141, 479);
            sınırDegerTxtBox.Name = "sınırDegerTxtBox";
            sınırDegerTxtBox.Size = new Size(33, 22);
            sınırDegerTxtBox.TabIndex = 71;
            sınırDegerTxtBox.Text = "10";
            // 
            // rjLabel4
            // 
            rjLabel4.AutoSize = true;
            rjLabel4.Cursor = Cursors.Arrow;
            rjLabel4.Font = new Font("Verdana", 12F);
            rjLabel4.ForeColor = Color.FromArgb(105, 103, 105);
            rjLabel4.LinkLabel = false;
            rjLabel4.Location = new Point(19, 479);
            rjLabel4.Name = "rjLabel4";
            rjLabel4.Size = new Size(116, 18);
            rjLabel4.Style = LabelStyle.Subtitle;
            rjLabel4.TabIndex = 72;
            rjLabel4.Text = "Sınır Değeri :";
            // 
            // FormChrome
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderColor = Color.FromArgb(83, 97, 212);
            BorderSize = 1;
            Caption = "Chrome İşlemleri Formu";
            ClientSize = new Size(960, 560);
            FormIcon = IconChar.Clone;
            Name = "FormChrome";
            Padding = new Padding(1);
            Text = "Chrome İşlemleri Formu";
            pnlClientArea.ResumeLayout(false);
            pnlClientArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)lstFields).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstLog).EndInit();
            ResumeLayout(false);
        }
    }
}
