/*
 * Fills the rows of a web form in a Chrome window started with remote debugging, using columns of
 * metin.xlsx picked in a checked list plus multiplier overrides kept as text rows in lstFields.
 * button2_Click starts Chrome and button1_Click attaches a ChromeDriver to it. button1_Click then
 * reads the picked columns, adds table rows on the page until their count reaches the sheet's row
 * count, and writes every row field by field. btnAddField_Click and button3_Click build and prune
 * the override rows and share lnAValues, satirAraliklari and silinenSatirlar between them. Every
 * override row is later parsed back by the GetXxxFromItem helpers, so its "satir no=N, ln(A)=V,
 * Çarpan Değeri=M" text format binds these methods together.
 */
using FontAwesome.Sharp;
using Microsoft.Extensions.DependencyInjection;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using ElroRa.Models;
using ElroRa.RJControls;
using SeleniumExtras.WaitHelpers;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;


namespace ElroRa.TestAndDemo
{
    public partial class FormChrome : RJForms.RJChildForm
    {
        /// <summary>
        /// Assigned only in InitializeDriverAsync; each page helper below reads it, so
        /// button1_Click must call that method before touching the page.
        /// </summary>
        private IWebDriver _driver;
        /// <summary>
        /// Built on _driver with a 10 second limit; every Until call on it throws
        /// WebDriverTimeoutException once that time passes without the element becoming visible.
        /// </summary>
        private WebDriverWait _wait;
        private List<double> randomValues;
        private Microsoft.Office.Interop.Excel.Application excelApp;
        private Microsoft.Office.Interop.Excel.Workbook workbook;
        private Microsoft.Office.Interop.Excel.Worksheet worksheet;
        /// <summary>
        /// Row ranges entered in the range dialog; the same-ln(A) branch of btnAddField_Click skips
        /// any row that falls inside one of them.
        /// </summary>
        private List<(int startRow, int endRow)> satirAraliklari = new List<(int, int)>();
        private List<string> belirliLnADegerleri = new List<string>();
        private readonly ISeleniumService _seleniumService;
        private readonly IExcelService _excelService;
        /// <summary>
        /// (sheet row, ln(A) text) pairs; btnAddField_Click reloads them from metin.xlsx on each
        /// add, and button3_Click drops the pairs of deleted override rows.
        /// </summary>
        private List<(int Row, string Value)> lnAValues = new List<(int, string)>();
        /// <summary>
        /// Row numbers of deleted override rows; the same-ln(A) branch of btnAddField_Click checks
        /// them and adds them back when they are missing.
        /// </summary>
        private List<int> silinenSatirlar = new List<int>();

        /// <summary>
        /// Null services throw before any control is built. The checked-list labels added below
        /// must match, character for character, the case labels in GetColumnFromTextBox and
        /// GetXpathForOperation and the string tests in button1_Click, or the operation is silently
        /// skipped.
        /// </summary>
        public FormChrome(ISeleniumService seleniumService, IExcelService excelService)
        {
            _seleniumService = seleniumService ?? throw new ArgumentNullException(nameof(seleniumService));
            _excelService = excelService ?? throw new ArgumentNullException(nameof(excelService));
            InitializeComponent();
            checkedListBox1.Items.Add("Etiket Adı (A)");
            checkedListBox1.Items.Add("Ölçüm yapılan yer (B)");
            checkedListBox1.Items.Add("Koruma İletkeni Kesiti mm2 (C)");
            checkedListBox1.Items.Add("Kaçak Akım Rölesi (D)");
            checkedListBox1.Items.Add("In(A) (E)");
            checkedListBox1.Items.Add("Açma Tipi (F)");
            checkedListBox1.Items.Add("Sınır Değer (G)");
            checkedListBox1.Items.Add("Ölçüm Değeri (H)");
        }
        /// <summary>
        /// Ends every Excel process whose window title shows metin.xlsx, so button1_Click calls it
        /// before ReadDataFromExcelAsync opens that file; failures are logged rather than thrown,
        /// so the run goes on anyway.
        /// </summary>
        private void CloseOpenExcelFiles()
        {
            try
            {
                Process[] excelProcesses = Process.GetProcessesByName("EXCEL");
                foreach (Process process in excelProcesses)
                {
                    // Matching works on the window caption alone, so a copy of metin.xlsx opened
                    // from any folder also matches.
                    if (process.MainWindowTitle.Contains("metin.xlsx - Excel") || process.MainWindowTitle.Contains("metin - Excel"))
                    {
                        process.CloseMainWindow();
                        // A save prompt keeps Excel open, so the wait is bounded and Kill follows.
                        process.WaitForExit(5000);
                        if (!process.HasExited)
                        {
                            process.Kill();
                            process.WaitForExit();
                        }
                        lstLog.Rows.Add("metin.xlsx dosyası kapatıldı.");
                    }
                }
            }
            catch (Exception ex)
            {
                lstLog.Rows.Add("Excel dosyasını kapatırken hata oluştu: " + ex.Message);
            }
        }
        /// <summary>
        /// Adds override rows that tie a sheet row and its ln(A) text to a multiplier. Nothing
        /// happens, and the boxes keep their text, unless both the ln(A) and the multiplier boxes
        /// are filled.
        /// </summary>
        private void btnAddField_Click(object sender, EventArgs e)
        {
            string lnAValue = txtLnA.Text;
            string carpanDegeri = txtCarpanDegeri.Text;
            string filePath = "metin.xlsx";

            if (!string.IsNullOrEmpty(lnAValue) && !string.IsNullOrEmpty(carpanDegeri))
            {
                // The pairs are read from "metin.xlsx" relative to the current directory, whereas
                // btnOpenExcel_Click builds its path from the application base directory.
                lnAValues = ExcelHelper.GetLnAValues(filePath);

                if (rbtnSatirAraligi.Checked)
                {
                    // A throwaway modal form asks for the range; the using block disposes it
                    // together with its child controls.
                    using (var dialog = new Form())
                    {
                        Label label = new Label
                        {
                            Text = $"Mevcut ln(A)={lnAValue} için farklı çarpan değerini kullanmak istediğiniz satır numarası aralığını girin (örn: 16-19):",
                            AutoSize = true
                        };
                        TextBox textBox = new TextBox { Width = 100 };
                        Button okButton = new Button { Text = "Tamam", DialogResult = DialogResult.OK };
                        Button cancelButton = new Button { Text = "İptal", DialogResult = DialogResult.Cancel };

                        dialog.Text = "Farklı Çarpan Değeri Satır Numarası Aralığı";
                        dialog.StartPosition = FormStartPosition.CenterScreen;
                        dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                        dialog.MaximizeBox = false;
                        dialog.MinimizeBox = false;
                        dialog.AcceptButton = okButton;
                        dialog.CancelButton = cancelButton;
                        dialog.AutoSize = true;
                        dialog.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                        label.SetBounds(9, 20, 372, 13);
                        textBox.SetBounds(12, 36, 372, 20);
                        okButton.SetBounds(228, 72, 75, 23);
                        cancelButton.SetBounds(309, 72, 75, 23);

                        dialog.Controls.Add(label);
                        dialog.Controls.Add(textBox);
                        dialog.Controls.Add(okButton);
                        dialog.Controls.Add(cancelButton);

                        DialogResult result = dialog.ShowDialog();

                        if (result == DialogResult.OK)
                        {
                            string[] range = textBox.Text.Split('-');
                            // Accepts only "start-end" with 0 < start <= end: "16-19" yields rows
                            // 16 to 19, while "19-16", "0-3" and "16" all lead to the warning
                            // below.
                            if (range.Length == 2 && int.TryParse(range[0], out int startRow) && int.TryParse(range[1], out int endRow) && startRow > 0 && endRow >= startRow)
                            {
                                for (int rowIndex = startRow; rowIndex <= endRow; rowIndex++)
                                {
                                    // FirstOrDefault on a value tuple returns (0, null) when no
                                    // row matches, so a row absent from the sheet gets a null
                                    // Value and never equals the non-empty typed ln(A).
                                    var matchingLnA = lnAValues.FirstOrDefault(x => x.Row == rowIndex).Value;

                                    // The comparison is ordinal on text, so "2.5" typed in the box
                                    // does not match a sheet cell that reads "2,5".
                                    if (matchingLnA == lnAValue)
                                    {
                                        string newItem = $"satir no={rowIndex}, ln(A)={lnAValue}, Çarpan Değeri={carpanDegeri}";
                                        lstFields.Rows.Add(newItem);
                                    }
                                }
                                // The range is kept even when no row inside it matched, so later
                                // same-ln(A) adds still skip those rows.
                                satirAraliklari.Add((startRow, endRow));
                            }
                            else
                            {
                                MessageBox.Show("Geçerli bir satır numarası aralığı giriniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                else if (rbtnBelirliLnA.Checked)
                {
                    bool eklenenSatirVarmi = false;
                    foreach (var (Row, Value) in lnAValues)
                    {
                        if (Value == lnAValue)
                        {
                            // A row covered by a range entered earlier keeps the multiplier chosen
                            // for that range.
                            bool satirAraliginda = satirAraliklari.Any(aralik => Row >= aralik.startRow && Row <= aralik.endRow);
                            // The trailing comma in the probe keeps row 1 from matching "satir
                            // no=12," and so on, so only an exact row number counts as already
                            // listed.
                            bool listedeVar = lstFields.Rows.Cast<DataGridViewRow>().Any(row => Convert.ToString(row.Cells[0].Value).Contains($"satir no={Row},"));

                            if (!satirAraliginda && !listedeVar)
                            {
                                string newItem = $"satir no={Row}, ln(A)={lnAValue}, Çarpan Değeri={carpanDegeri}";
                                lstFields.Rows.Add(newItem);

                                eklenenSatirVarmi = true;
                            }
                        }
                    }
                    // Silinen satırlardan ln(A) değerini geri ekle (tekrar eklenmemiş olanlar)
                    foreach (var silinenSatir in silinenSatirlar)
                    {
                        // A non-null Value on the match proves that this deleted row exists in the
                        // freshly loaded pairs with the same ln(A).
                        var matchingLnA = lnAValues.FirstOrDefault(x => x.Row == silinenSatir && x.Value == lnAValue);
                        bool listedeVar = lstFields.Rows.Cast<DataGridViewRow>().Any(row => Convert.ToString(row.Cells[0].Value).Contains($"satir no={silinenSatir},"));

                        if (matchingLnA.Value != null && !listedeVar)
                        {
                            string newItem = $"satir no={silinenSatir}, ln(A)={lnAValue}, Çarpan Değeri={carpanDegeri}";
                            lstFields.Rows.Add(newItem);

                            eklenenSatirVarmi = true;
                        }
                    }
                    // The log entry also appears when matching rows exist but all of them were
                    // already listed or sit inside a saved range.
                    if (!eklenenSatirVarmi)
                    {
                        lstLog.Rows.Add("Belirli ln(A)=" + lnAValue + " değeri bulunamadı.");
                    }
                }
                // Clearing runs after either branch, including a cancelled or invalid range
                // dialog.
                txtLnA.Clear();
                txtCarpanDegeri.Clear();
            }
        }
        /// <summary>
        /// Chooses the multiplier dropdown for web row index (0-based) from the override rows. For
        /// example, "satir no=4, ln(A)=16, Çarpan Değeri=5" matches index 3 when the page's In(A)
        /// reads 16, and "5" is selected. With no such row, found stays false and the text of
        /// textBoxCarpanDegeri is selected.
        /// </summary>
        private void SetCarpanDegerDynamically(int index, float elementValue)
        {
            bool found = false;

            foreach (DataGridViewRow listItem in lstFields.Rows)
            {
                var item = Convert.ToString(listItem.Cells[0].Value);

                // A ln(A) that cannot be parsed becomes 0, so it can only match an In(A) of 0.
                float lnA = TryParseToFloat(GetLnAValueFromItem(item), 0);

                float carpanDegeri = TryParseToFloat(GetCarpanValueFromItem(item), 0);
                // Override rows store 1-based sheet row numbers, while the index here is the
                // 0-based web row, hence the minus one; a malformed row number makes int.Parse
                // throw.
                int satirNumarasi = int.Parse(GetSatirNumarasiFromItem(item)) - 1;

                if (satirNumarasi == index && AreEqual(elementValue, lnA, 0.0001f))
                {
                    // The value is formatted with the invariant culture, so "2,5" stored in the
                    // row becomes 2.5f and is selected as "2.5"; the dropdown needs an option with
                    // exactly that text.
                    CarpanDeger(index, carpanDegeri.ToString(CultureInfo.InvariantCulture));
                    found = true;
                    break;
                }
            }

            // Eğer hiçbir öğe tam eşleşmiyorsa ve özel durum varsa
            if (!found)
            {
                if (elementValue == 2.5f)
                {
                    CarpanDeger(index, textBoxCarpanDegeri.Text);
                }
                else
                {
                    CarpanDeger(index, textBoxCarpanDegeri.Text); // Default çarpan
                }
            }
        }
        /// <summary>
        /// Waits for the input to become visible, replaces its text by typing, and reports success.
        /// Only a timeout becomes false and a log entry; any other Selenium exception reaches the
        /// caller.
        /// </summary>
        private bool SetInputValue(string xpath, string value)
        {
            try
            {
                var element = _wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                element.Clear();
                element.SendKeys(value);
                return true;
            }
            catch (WebDriverTimeoutException ex)
            {
                lstLog.Rows.Add("Element bulunamadı veya zaman aşımına uğradı: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Selects a dropdown option by its visible text. A timeout gives false, but SelectByText
        /// finding no option with that text throws NoSuchElementException, which reaches the
        /// caller, where button1_Click ends the whole run.
        /// </summary>
        private bool SetDropdownValue(string xpath, string value)
        {
            try
            {
                var element = _wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                var selectElement = new SelectElement(element);
                selectElement.SelectByText(value);
                return true;
            }
            catch (WebDriverTimeoutException ex)
            {
                lstLog.Rows.Add("Element bulunamadı veya zaman aşımına uğradı: " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Unlike SetDropdownValue, every failure here, including a missing option, only shows a
        /// message box and returns, so the caller goes on with the next field.
        /// </summary>
        private void CarpanDeger(int index, string value)
        {
            try
            {
                string xpath = $"//select[@name='OpeningTypeMultiplier{index}']";
                var element = _wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                var selectElement = new SelectElement(element);
                selectElement.SelectByText(value);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Çarpan Değeri ayarlanırken hata oluştu: " + ex.Message);
            }
        }
        /// <summary>
        /// Compares with an absolute tolerance: 2.5 and 2.50005 count as equal, while 2.5 and
        /// 2.5002 do not.
        /// </summary>
        private bool AreEqual(float a, float b, float epsilon = 0.0001f)
        {
            return Math.Abs(a - b) < epsilon;
        }
        /// <summary>
        /// Turns decimal commas into dots and then parses with the invariant culture, so "2,5"
        /// gives 2.5f; the int fallback only runs when the float parse fails, and unparsable text
        /// gives defaultValue. A null value throws at Replace.
        /// </summary>
        private float TryParseToFloat(string value, float defaultValue = 0)
        {
            value = value.Replace(",", ".");
            if (float.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out float result))
            {
                return result;
            }
            else if (int.TryParse(value, out var intResult))
            {
                return intResult;
            }
            return defaultValue;
        }
        /// <summary>
        /// Returns the text between "satir no=" and the next comma, e.g. "3" from "satir no=3,
        /// ln(A)=2,5, Çarpan Değeri=5".
        /// </summary>
        private string GetSatirNumarasiFromItem(string item)
        {
            int satirNumarasiStart = item.IndexOf("satir no=") + "satir no=".Length;
            int satirNumarasiEnd = item.IndexOf(",", satirNumarasiStart);
            string satirNumarasiStr = item.Substring(satirNumarasiStart, satirNumarasiEnd - satirNumarasiStart).Trim();
            return satirNumarasiStr;
        }
        /// <summary>
        /// Takes the text between "ln(A)=" and ", Çarpan Değeri=", so a decimal comma inside the
        /// value survives the cut: "ln(A)=2,5, Çarpan..." gives "2,5" and then "2.5".
        /// </summary>
        private string GetLnAValueFromItem(string item)
        {
            int lnAStart = item.IndexOf("ln(A)=") + "ln(A)=".Length;
            int lnAEnd = item.IndexOf(", Çarpan Değeri=");
            string lnATrimmed = item.Substring(lnAStart, lnAEnd - lnAStart).Trim();

            // Virgülleri noktalarla değiştir
            string lnAValue = lnATrimmed.Replace(",", ".");

            return lnAValue;
        }
        /// <summary>
        /// Everything after "Çarpan Değeri=" to the end of the row is the multiplier, because it is
        /// the last field written by btnAddField_Click.
        /// </summary>
        private string GetCarpanValueFromItem(string item)
        {
            int carpanStart = item.IndexOf("Çarpan Değeri=") + "Çarpan Değeri=".Length;
            string carpanTrimmed = item.Substring(carpanStart).Trim();

            // Virgülleri noktalarla değiştir
            string carpanDegeri = carpanTrimmed.Replace(",", ".");

            return carpanDegeri;
        }
        /// <summary>
        /// Maps a checked-list label to the sheet column letter typed in its box; by default the
        /// measured-value item reads column J, not H. An unknown label returns null.
        /// </summary>
        private string GetColumnFromTextBox(string operation)
        {
            switch (operation)
            {
                case "Etiket Adı (A)":
                    return textBoxEtiketAdi.Text;
                case "Ölçüm yapılan yer (B)":
                    return textBoxOlcumYapilanYer.Text;
                case "Koruma İletkeni Kesiti mm2 (C)":
                    return textBoxKorumaIletkeniKesiti.Text;
                case "Kaçak Akım Rölesi (D)":
                    return textBoxKacakAkimRolesi.Text;
                case "In(A) (E)":
                    return textBoxInA.Text;
                case "Açma Tipi (F)":
                    return textBoxAcmaTipi.Text;
                case "Sınır Değer (G)":
                    return textBoxSinirDeger.Text;
                case "Ölçüm Değeri (H)":
                    return textBoxOlcum.Text;
            }
            return null;
        }
        /// <summary>
        /// Builds the locator of one field in web row index (0-based, matching the sheet row
        /// position). Labels C, D and F point at select elements and the rest at inputs, which
        /// decides whether button1_Click types or selects.
        /// </summary>
        private string GetXpathForOperation(string operation, int index)
        {
            switch (operation)
            {
                case "Etiket Adı (A)":
                    return $"//input[@name='TagName{index}']";
                case "Ölçüm yapılan yer (B)":
                    return $"//input[@name='MeasuredLocation{index}']";
                case "In(A) (E)":
                    return $"//input[@name='InA{index}']";

                case "Açma Tipi (F)":
                    return $"//select[@name='OpenningType{index}']";
                case "Koruma İletkeni Kesiti mm2 (C)":
                    return $"//select[@name='ProtectiveConductorSection{index}']";
                case "Kaçak Akım Rölesi (D)":
                    return $"//select[@name='LeakageRelayType{index}']";
                case "Sınır Değer (G)":
                    return $"//input[@name='LimitValue{index}']";

                case "Ölçüm Değeri (H)":
                    return $"//input[@name='MeasuredValue{index}']";
            }
            return null;
        }
        /// <summary>
        /// Passing an empty string selects the option whose visible text is empty; if the page has
        /// none, SetDropdownValue throws.
        /// </summary>
        private void SetKaçakAkımRölesi(int index, string value)
        {
            string xpath = $"//select[@name='LeakageRelayType{index}']"; // Kaçak Akım Rölesi'nin XPath'i
            SetDropdownValue(xpath, value);
        }
        /// <summary>
        /// Returns the live value attribute, so it reflects what was typed or set by script earlier
        /// in the same run; a field that never becomes visible throws a timeout.
        /// </summary>
        private string GetInputValue(string xpath)
{
    var element = _wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
    return element.GetAttribute("value");
}

        /// <summary>
        /// Finds the element at once with no wait, so it throws if the field is not in the page
        /// yet. Setting the value through script skips keyboard input, and the change event lets
        /// the page's own listeners react to it.
        /// </summary>
        private void SetValueUsingJavaScript(string xpath, string value)
        {
            // XPath ile elementi tam ve kesin bir şekilde bul
            var element = _driver.FindElement(By.XPath(xpath));

            // JavaScript ile elementin değerini ve event'larını ayarla
            ((IJavaScriptExecutor)_driver).ExecuteScript(
                "arguments[0].value = arguments[1]; arguments[0].dispatchEvent(new Event('change'));",
                element, value);
        }
        /// <summary>
        /// Removes the selected override rows and records their sheet rows in silinenSatirlar, so a
        /// later same-ln(A) add can restore them.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Check for at least 1 item
            var selectedRows = lstFields.SelectedRows;
            if (selectedRows.Count > 0)
            {
                // Walking backwards removes rows from the end first, so the indexes of the
                // selected rows still to be visited stay valid.
                for (int i = selectedRows.Count - 1; i >= 0; i--)
                {
                    var item = Convert.ToString(selectedRows[i].Cells[0].Value);
                    lstFields.Rows.Remove(selectedRows[i]);

                    // Silinen satırın ln(A) değerini ayır
                    // ", " separates the fields; a decimal comma such as "2,5" has no space after it.
                    var parts = item.Split(new[] { ", " }, StringSplitOptions.None);
                    if (parts.Length >= 2)
                    {
                        // For "satir no=3, ln(A)=2,5, Çarpan Değeri=5" the split gives "satir
                        // no=3" and "ln(A)=2,5", so row is 3 and lnAValue is "2,5"; if the number
                        // does not parse, row stays 0.
                        int.TryParse(parts[0].Split('=')[1], out int row);
                        string lnAValue = parts[1].Split('=')[1].Trim();

                        // lnAValues listesinden kaldır
                        lnAValues.RemoveAll(x => x.Row == row && x.Value == lnAValue);
                        silinenSatirlar.Add(row);
                    }
                }
            }
            else
            {
                MessageBox.Show("Lütfen silmek için bir veya daha fazla öğe seçin.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        // Column harfini rakama çeviren metod
        private int ColumnLetterToNumber(string columnLetter)
        {
            // Reads the letters as base 26 with A=1: "C" gives 3 and "AA" gives 1*26+1 = 27. Only
            // uppercase letters map correctly.
            int columnNumber = 0;
            foreach (char letter in columnLetter)
            {
                columnNumber *= 26;
                columnNumber += (letter - 'A' + 1);
            }
            // An empty string leaves 0 and is reported as -1.
            return columnNumber > 0 ? columnNumber : -1;
        }
        /// <summary>
        /// Attaches to the Chrome started by button2_Click through the same debugging port, instead
        /// of launching a new browser. The path argument is the folder or file handed to
        /// CreateDefaultService, here the text read from adresyolu.txt.
        /// </summary>
        private async Task InitializeDriverAsync(string chromedriverPath)
        {
            var service = ChromeDriverService.CreateDefaultService(chromedriverPath);

            var options = new ChromeOptions();
            options.DebuggerAddress = "127.0.0.1:9222"; // Chrome'un önceden açılmış portu

            // WebDriver başlatılıyor
            _driver = new ChromeDriver(service, options);
            _wait = new WebDriverWait(_driver, TimeSpan.FromSeconds(10));
            Console.WriteLine("ChromeDriver başlatıldı.");
        }
        /// <summary>
        /// Reads the first worksheet on a thread-pool thread and returns, for each chosen label,
        /// the column's text for each used row. Each list walks the same RowsUsed set, so all lists
        /// are the same length and share row positions, which lets button1_Click index them with
        /// one row counter.
        /// </summary>
        private async Task<Dictionary<string, List<string>>> ReadDataFromExcelAsync(string filePath, Dictionary<string, string> selectedOperations)
        {
            return await Task.Run(() =>
            {
                var data = new Dictionary<string, List<string>>();

                using (var workbook = new ClosedXML.Excel.XLWorkbook(filePath))
                {
                    var worksheet = workbook.Worksheets.First();

                    foreach (var operation in selectedOperations.Keys)
                    {
                        var columnLetter = selectedOperations[operation];
                        var columnNumber = ColumnLetterToNumber(columnLetter);

                        var columnData = new List<string>();
                        var rows = worksheet.RowsUsed();

                        foreach (var row in rows)
                        {
                            // Blank cells inside the used range come back as empty strings, so
                            // gaps keep their row position.
                            var cellValue = row.Cell(columnNumber).GetValue<string>();
                            columnData.Add(cellValue);
                        }

                        data[operation] = columnData;
                    }
                }

                return data;
            });

        }
        /// <summary>
        /// The count of body rows in the page table gives the current number of form rows to
        /// compare against the sheet.
        /// </summary>
        private int GetRowCountInChrome()
        {
            var rows = _driver.FindElements(By.XPath("//table[@id='groundingItemTable']//tbody/tr"));
            return rows.Count;
        }
        /// <summary>
        /// Only adds rows: with 12 sheet rows and 10 page rows it clicks "Ekle" twice, and when the
        /// page already has more rows nothing is removed.
        /// </summary>
        private void EqualizeRowCountInChrome(int targetRowCount, int currentRowCount)
        {
            int rowsToAdd = targetRowCount - currentRowCount;
            if (rowsToAdd > 0)
            {
                for (int i = 0; i < rowsToAdd; i++)
                {
                    try
                    {
                        // A failed click shows a message and the loop goes on, so the page can end
                        // up with fewer rows than the sheet.
                        var addButton = _wait.Until(ExpectedConditions.ElementIsVisible(By.XPath("//button[contains(., 'Ekle')]")));
                        addButton.Click();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Ekle butonuna tıklarken hata oluştu: " + ex.Message);
                    }
                }
            }
        }
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, true);
            }
        }
        private void buttonDeselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, false);
            }
        }
        /// <summary>
        /// Opens metin.xlsx from the application base directory in Excel through the shell; a
        /// missing file is reported in both a message box and the log.
        /// </summary>
        private void btnOpenExcel_Click(object sender, EventArgs e)
        {
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "metin.xlsx"); // Dosya adını kontrol edin

            if (File.Exists(filePath))
            {
                try
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = "EXCEL.EXE", // Excel'in tam yolu veya EXCEL.EXE
                        Arguments = $"\"{filePath}\"",
                        UseShellExecute = true
                    };
                    Process.Start(startInfo);
                    lstLog.Rows.Add("metin.xlsx dosyası açıldı.");
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Excel dosyasını açarken bir hata oluştu: {ex.Message}");
                    lstLog.Rows.Add($"Excel dosyasını açarken bir hata oluştu: {ex.Message}");
                }
            }
            else
            {
                MessageBox.Show("metin.xlsx dosyası bulunamadı.");
                lstLog.Rows.Add($"metin.xlsx dosyası bulunamadı.");
            }
        }
        /// <summary>
        /// Runs the whole fill. It closes Excel, reads the chromedriver path from adresyolu.txt,
        /// attaches to Chrome, reads the chosen columns, pads the page table, and then writes each
        /// row in three passes. Any failure in a field quits the driver and ends the run.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();
            try
            {
                string filePath = "adresyolu.txt"; // Dosya yolunu ayarlayın

                if (File.Exists(filePath))
                {
                    try
                    {
                        string fileContent = File.ReadAllText(filePath);
                        // The file's text goes into this box and then serves as the chromedriver
                        // path passed to InitializeDriverAsync.
                        textBoxChromeStartRow.Text = fileContent;
                        lstLog.Rows.Add($"adresyolu.txt okundu: {fileContent}");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Dosya okunurken bir hata oluştu: " + ex.Message);
                        lstLog.Rows.Add($"Dosya okunurken bir hata oluştu: {ex.Message}");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Metin dosyası bulunamadı.");
                    lstLog.Rows.Add($"Metin dosyası bulunamadı.");
                    return;
                }

                string chromedriverPath = textBoxChromeStartRow.Text;
                await InitializeDriverAsync(chromedriverPath);

                Dictionary<string, string> selectedOperations = new Dictionary<string, string>();
                // Keys are the checked labels and values their column letters, so unchecked items
                // are neither read nor written.
                foreach (var item in checkedListBox1.CheckedItems)
                {
                    var operation = item.ToString();
                    var column = GetColumnFromTextBox(operation);
                    selectedOperations[operation] = column;
                }

                lstLog.Rows.Add($"Seçilen işlemler: {string.Join(", ", selectedOperations.Keys)}");

                string filePath2 = "metin.xlsx";
                var dataFromExcel = await ReadDataFromExcelAsync(filePath2, selectedOperations);

                lstLog.Rows.Add($"Excel verisi okundu.");
                // With no column checked there are no lists and so no rows.
                int excelRowCount = dataFromExcel.Values.FirstOrDefault()?.Count ?? 0;

                // The page is only padded, never trimmed, so the loop below writes exactly
                // excelRowCount rows starting at row index 0.
                int currentChromeRowCount = GetRowCountInChrome();
                lstLog.Rows.Add($"Mevcut Chrome satır sayısı: {currentChromeRowCount}");
                EqualizeRowCountInChrome(excelRowCount, currentChromeRowCount);
                lstLog.Rows.Add($"Chrome satır sayısı eşitlendi.");

                // randomValues'ı Excel'deki "Ölçüm Değeri (H)" sütunundaki verilerden al
                var randomValues = dataFromExcel.ContainsKey("Ölçüm Değeri (H)")
                    ? dataFromExcel["Ölçüm Değeri (H)"].Where(v => double.TryParse(v, out _)).Select(double.Parse).ToList()
                    : new List<double>();

                // Row i of each list fills web row i; the override rows use i + 1 as their 1-based
                // row number.
                for (int i = 0; i < excelRowCount; i++)
                {
                    // Öncelikle metin alanlarını JavaScript ile ayarla
                    foreach (var operation in selectedOperations.Keys)
                    {
                        var valueToSend = dataFromExcel[operation][i];
                        string xpath = GetXpathForOperation(operation, i);

                        // The first pass covers A, B and G, whose inputs are set by script in
                        // upper case; G is written here and checked again in the second pass.
                        if (!string.IsNullOrEmpty(xpath) &&
                            operation != "Açma Tipi (F)" &&
                            operation != "Koruma İletkeni Kesiti mm2 (C)" &&
                            operation != "Kaçak Akım Rölesi (D)" &&
                            operation != "Ölçüm Değeri (H)" &&
                            operation != "In(A) (E)")
                        {
                            try
                            {
                                SetValueUsingJavaScript(xpath, valueToSend.ToUpper());
                                lstLog.Rows.Add($"JavaScript ile input ayarlandı: {operation} - {valueToSend.ToUpper()}");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show($"Hata: {operation} işleminde hata oluştu: " + ex.Message);
                                lstLog.Rows.Add($"Hata: {operation} işleminde hata oluştu: " + ex.Message);
                                // Any failure in a field ends the whole run and releases the
                                // driver, so later rows stay unfilled.
                                _driver.Quit();
                                return;
                            }
                        }
                    }

                    // Sonra "Açma Tipi (F)" ve "Koruma İletkeni Kesiti mm2 (C)" seçeneklerini ayarla
                    foreach (var operation in selectedOperations.Keys)
                    {
                        var valueToSend = dataFromExcel[operation][i];
                        string xpath = GetXpathForOperation(operation, i);

                        // The second pass handles the dropdowns C, D and F, the typed inputs E and
                        // H, and the check on G.
                        if (!string.IsNullOrEmpty(xpath) &&
                            (operation == "Açma Tipi (F)" ||
                             operation == "Koruma İletkeni Kesiti mm2 (C)" ||
                             operation == "Kaçak Akım Rölesi (D)" ||
                             operation == "Ölçüm Değeri (H)" ||
                             operation == "In(A) (E)" ||
                             operation == "Sınır Değer (G)"))
                        {
                            try
                            {
                                // For dropdowns
                                if (operation == "Açma Tipi (F)" || operation == "Koruma İletkeni Kesiti mm2 (C)" || operation == "Kaçak Akım Rölesi (D)")
                                {
                                    // SetDropdownValue has logged a field it could not set; what depends on it is skipped.
                                    if (!SetDropdownValue(xpath, valueToSend)) continue;
                                    lstLog.Rows.Add($"Dropdown ayarlandı: {operation} - {valueToSend}");

                                    if (operation == "Açma Tipi (F)")
                                    {
                                        // "TMŞ" sets the leakage relay dropdown from TmsDeger
                                        // (default "300 mA Toroidal") and picks the multiplier
                                        // from this row's In(A) as it currently reads on the page;
                                        // B, C, D and an empty value select the relay option with
                                        // empty text.
                                        if (valueToSend == "TMŞ")
                                        {
                                            SetKaçakAkımRölesi(i, TmsDeger.Text);
                                            string inAxpath = $"//input[@name='InA{i}']";
                                            float elementValue = TryParseToFloat(GetInputValue(inAxpath), 0);
                                            SetCarpanDegerDynamically(i, elementValue);
                                        }
                                        else if (valueToSend == "B" || valueToSend == "C" || valueToSend == "D")
                                        {
                                            SetKaçakAkımRölesi(i, "");
                                        }
                                        else if (valueToSend == "")
                                        {
                                            SetKaçakAkımRölesi(i, "");
                                        }
                                    }
                                }
                                // For other input fields
                                else if (operation == "Ölçüm Değeri (H)")
                                {
                                    // The result of SetInputValue is ignored here, so this entry
                                    // is logged even when the field timed out.
                                    SetInputValue(xpath, valueToSend);
                                    lstLog.Rows.Add($"Ölçüm Değeri ayarlandı: {operation} - {valueToSend}");
                                }
                                else if (operation == "In(A) (E)")
                                {
                                    // A decimal comma from the sheet becomes a dot before typing,
                                    // e.g. "2,5" is sent as "2.5".
                                    SetInputValue(xpath, valueToSend.Replace(",", "."));
                                }
                                else if (operation == "Sınır Değer (G)")
                                {
                                    // Only a limit that reads "2" after the first pass is
                                    // replaced: a sheet "2" becomes the text of sınırDegerTxtBox,
                                    // "10" by default, and any other value is left as set.
                                    var currentValue = GetInputValue(xpath);
                                    if (currentValue == "2")
                                    {
                                        SetInputValue(xpath, sınırDegerTxtBox.Text);
                                        lstLog.Rows.Add($"Sınır Değer ayarlandı: {operation}"); // Sonuç mesajını göster
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show($"Hata: {operation} işleminde hata oluştu: " + ex.Message);
                                lstLog.Rows.Add($"Hata: {operation} işleminde hata oluştu: " + ex.Message);
                                _driver.Quit();
                                return;
                            }


                        }
                    }

                    // The third pass applies override rows stored for this row straight to the
                    // multiplier dropdown, without comparing ln(A), using the multiplier text with
                    // commas turned into dots.
                    foreach (DataGridViewRow listItem in lstFields.Rows)
                    {
                        var item = Convert.ToString(listItem.Cells[0].Value);
                        var lnA = GetLnAValueFromItem(item);
                        var carpanDegeri = GetCarpanValueFromItem(item);
                        int satirNumarasi = int.Parse(GetSatirNumarasiFromItem(item));

                        if (satirNumarasi - 1 == i)
                        {
                            string xpath = $"//select[@name='OpeningTypeMultiplier{i}']";
                            if (SetDropdownValue(xpath, carpanDegeri))
                            {
                                lstLog.Rows.Add($"Çarpan Değeri ayarlandı: Satır No - {satirNumarasi}, ln(A) - {lnA}, Çarpan Değeri - {carpanDegeri}");
                            }
                            else
                            {
                                lstLog.Rows.Add($"Çarpan Değeri ayarlanamadı: Satır No - {satirNumarasi}, ln(A) - {lnA}, Çarpan Değeri - {carpanDegeri}");
                            }
                        }
                    }
                }

                // The driver only detaches here; this browser session ends, and with it the link
                // to the Chrome window.
                _driver.Quit(); // Test işlemleri tamamlandıktan sonra temizlik yapıyoruz
                lstLog.Rows.Add($"Driver kapatıldı.");

            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata: " + ex.Message);
                lstLog.Rows.Add("Hata: " + ex.Message);
                // The null check covers failures before InitializeDriverAsync has assigned the
                // driver, such as a missing adresyolu.txt read error path being bypassed or a
                // driver start failure.
                _driver?.Quit();
            }
        }
        /// <summary>
        /// Starts Chrome with a remote debugging port and its own profile folder at the portal's
        /// list page; button1_Click later attaches to that port, so this must run first. The
        /// process object is not kept.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = @"C:\Program Files\Google\Chrome\Application\chrome.exe",
                    Arguments = "--remote-debugging-port=9222 --user-data-dir=C:\\selenum\\ChromeProfile https://app.inspection-portal.example/EXT/PKControl/EKControlList",
                    UseShellExecute = false,
                    CreateNoWindow = true // Bu satırı ekleyerek yeni bir pencere açılmasını engeller
                };

                Process chromeProcess = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Bir hata oluştu: {ex.Message}");
            }
        }
    }
}
