/*
 * Moves data between one workbook, metin.xlsx, and a Chrome window started with remote debugging
 * on port 9222. Most handlers that open the workbook first call CloseOpenExcelFiles, then change
 * the first sheet in place with ClosedXML or hand the path to ExcelService or ExcelHelper. The
 * transfer handlers read the sheet into a DataTable through ReadExcelFileAsync and pass the
 * checked columns to a script that fills the page's table rows. The check and limit handlers
 * attach through InitializeDriverAsync and read or rewrite fields already on the page. Chrome must
 * first be started by btnChromeAc_Click, and the column list is filled only by the row-count
 * button, so both steps come before any transfer.
 */
using ClosedXML.Excel;
using System.Data;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using MessageBox = System.Windows.Forms.MessageBox;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Polly;
using ExcelDataReader;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ElroRa.RJForms;
using ElroRa.Models;

namespace ElroRa.TestAndDemo
{
    public partial class FormWeb2 : RJChildForm
    {
        /// <summary>
        /// Shared by InitializeDriverAsync, GetRowCountInChrome, CheckLnAValues and
        /// UpdateLimitValues; the two transfer handlers declare their own local driver and leave
        /// this field alone. Quit does not reset it, so the next InitializeDriverAsync call
        /// replaces it.
        /// </summary>
        private IWebDriver driver;
        /// <summary>
        /// Created together with driver, with a 5 second timeout; the check and limit methods test
        /// both for null before they touch the page.
        /// </summary>
        private WebDriverWait wait;

        /// <summary>
        /// Nothing is loaded here, so clbColumns stays empty until rjButton2_Click fills it. Until
        /// then both transfer buttons stop at the "select columns" message.
        /// </summary>
        public FormWeb2()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Makes one list entry per DataTable column, in column order, so the index of a checked
        /// item equals the DataTable column index. The transfer handlers rely on that when they
        /// read CheckedIndices and use each one both as row.ItemArray[index] and as the script's
        /// colIndex.
        /// </summary>
        private async void PopulateCheckedListBox()
        {
            string excelFilePath = "metin.xlsx";
            // When the read fails, null comes back after ReadExcelFileAsync has shown the error,
            // and the previous list is kept as it was.
            var dataTable = await ReadExcelFileAsync(excelFilePath);
            if (dataTable == null) return;
            // Cleared only after a read succeeds, so repeated clicks rebuild the list instead of
            // appending duplicates.
            clbColumns.Items.Clear();

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                // An entry reads like "Sütun 3: C"; the text is for display only, since later code
                // uses the item's index and not its text.
                clbColumns.Items.Add($"Sütun {i + 1}: {GetExcelColumnName(i + 1)}");
            }

            // Tüm sütunları seçili hale getirin
            for (int i = 0; i < clbColumns.Items.Count; i++)
            {
                // Every column starts checked, so a transfer right after loading sends all columns
                // unless the user unchecks some.
                clbColumns.SetItemChecked(i, true);
            }
        }



        /// <summary>
        /// Turns a 1-based column number into letters in bijective base 26, where there is no zero
        /// digit. For 28: modulo 1 gives 'B' and index becomes 1, then modulo 0 gives 'A', so the
        /// result is "AB". For 26: modulo 25 gives 'Z' and index becomes 0, so the result is "Z".
        /// An index of 0 or below returns an empty string.
        /// </summary>
        private string GetExcelColumnName(int index)
        {
            string columnName = string.Empty;
            while (index > 0)
            {
                // Subtracting 1 first maps 1 to 26 onto 0 to 25, so 26 yields 'Z' and does not
                // carry into a second letter.
                int modulo = (index - 1) % 26;
                char charValue = Convert.ToChar(65 + modulo);
                columnName = charValue + columnName;
                // Removing the digit and dividing by 26 leaves the number of the remaining prefix
                // letters for the next round.
                index = (index - modulo) / 26;
            }
            return columnName;
        }

        /// <summary>
        /// Sends the checked columns of the sheet into the page table whose row inputs are named
        /// TagName, MeasuredLocation, InA and so on. The steps run in order: release the file, read
        /// it, check that columns are selected, attach to Chrome, then run one script.
        /// </summary>
        private async void btnStartChrome_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();

            string excelFilePath = "metin.xlsx";
            var dataTable = await ReadExcelFileAsync(excelFilePath);
            if (dataTable == null) return;
            // Indices of checked items; because of how PopulateCheckedListBox builds the list,
            // these are DataTable column indices in ascending order.
            var selectedColumns = clbColumns.CheckedIndices.Cast<int>().ToList();

            if (!selectedColumns.Any())
            {
                MessageBox.Show("Lütfen yazdırmak istediğiniz sütunları seçin.");
                return;
            }

            // Attaches to the Chrome that btnChromeAc_Click started on port 9222; the script then
            // runs in that browser's current page. If that Chrome is not running, creating the
            // driver throws.
            var options = new ChromeOptions();
            options.DebuggerAddress = "127.0.0.1:9222";
            // A local that shadows the field, so this handler never touches the driver shared by
            // the check and limit methods.
            IWebDriver driver = new ChromeDriver(options);
            var js = (IJavaScriptExecutor)driver;

            // The script first clicks the add-row button until the table has at least as many rows
            // as data, then writes data row i into the inputs whose names end in i. colIndex is
            // the sheet column and selects the field: 0 TagName, 1 MeasuredLocation, 2 and 3
            // select lists, 4 InA, 5 OpenningType, 6 OpeningTypeMultiplier, 7 MeasuredValue. Empty
            // strings are falsy and skip the field. Numeric text has its first comma changed to a
            // dot: "12,50" becomes 12.5 and is written as "12.50", while "15" stays 15. Select
            // lists match by option value or visible text. MeasuredValue is written 500 ms later
            // by setTimeout, after ExecuteScript has already returned.
            string script = @"
        function fillForm(data, columns) {
            function setSelectValue(selectElement, value) {
                for (let i = 0; i < selectElement.options.length; i++) {
                    if (selectElement.options[i].value === value || selectElement.options[i].innerText === value) {
                        selectElement.selectedIndex = i;
                        selectElement.dispatchEvent(new Event('change'));
                        return;
                    }
                }
            }

            var existingRowCount = document.querySelectorAll('table#groundingItemTable tbody tr').length;

            // Eğer veri daha fazla satır gerektiriyorsa, eksik satırları ekle
            if (data.length > existingRowCount) {
                var additionalRowsNeeded = data.length - existingRowCount;
                for (let i = 0; i < additionalRowsNeeded; i++) {
                    document.querySelector('button.btn.btn-default.btn-sm[ng-click=""addGroundingItem();""]').click();
                }
            }

            for (let i = 0; i < data.length; i++) {
                columns.forEach(function(colIndex, colArrayIndex) {
                    if (colIndex == 0 && data[i][colArrayIndex]) {
                        var tagNameElement = document.getElementsByName('TagName' + i)[0];
                        tagNameElement.value = data[i][colArrayIndex];
                        tagNameElement.dispatchEvent(new Event('change'));
                    }
                    if (colIndex == 1 && data[i][colArrayIndex]) {
                        var measuredLocationElement = document.getElementsByName('MeasuredLocation' + i)[0];
                        measuredLocationElement.value = data[i][colArrayIndex];
                        measuredLocationElement.dispatchEvent(new Event('change'));
                    }
                    if (colIndex == 2 && data[i][colArrayIndex]) {
                        var protectiveConductorSection = document.getElementsByName('ProtectiveConductorSection' + i)[0];
                        setSelectValue(protectiveConductorSection, data[i][colArrayIndex]);
                    }
                    if (colIndex == 3 && data[i][colArrayIndex]) {
                        var leakageRelayType = document.getElementsByName('LeakageRelayType' + i)[0];
                        setSelectValue(leakageRelayType, data[i][colArrayIndex]);
                    }
                    if (colIndex == 4 && data[i][colArrayIndex]) {
                        var inAElement = document.getElementsByName('InA' + i)[0];
                        var inAValue = data[i][colArrayIndex].replace(',', '.'); // Virgülü noktaya çevir
                    
                        // Eğer değer tam sayı ise, olduğu gibi bırak; değilse iki ondalık haneye kadar göster
                        if (Number.isInteger(parseFloat(inAValue))) {
                            inAElement.value = parseInt(inAValue);
                        } else {
                            inAElement.value = parseFloat(inAValue).toFixed(2);
                        }
                        
                        inAElement.dispatchEvent(new Event('change'));
                    }
                    if (colIndex == 5 && data[i][colArrayIndex]) {
                        var openningType = document.getElementsByName('OpenningType' + i)[0];
                        setSelectValue(openningType, data[i][colArrayIndex]);
                    }
                    if (colIndex == 6 && data[i][colArrayIndex]) {
                        var openingTypeMultiplier = document.getElementsByName('OpeningTypeMultiplier' + i)[0];
                        setSelectValue(openingTypeMultiplier, data[i][colArrayIndex]);
                    }
                    if (colIndex == 7 && data[i][colArrayIndex]) {
                        setTimeout(() => {
                            var measuredValueElement = document.getElementsByName('MeasuredValue' + i)[0];
                            var measuredValue = data[i][colArrayIndex].replace(',', '.'); // Virgülü noktaya çevir
                    
                            // Eğer değer tam sayı ise, olduğu gibi bırak; değilse iki ondalık haneye kadar göster
                            if (Number.isInteger(parseFloat(measuredValue))) {
                                measuredValueElement.value = parseInt(measuredValue);
                            } else {
                                measuredValueElement.value = parseFloat(measuredValue).toFixed(2);
                            }
                    
                            measuredValueElement.dispatchEvent(new Event('change'));
                        }, 500); // 500 milisaniye gecikme
                    }
                    if (colIndex == 8 && data[i][colArrayIndex]) {
                        var someOtherElement = document.getElementsByName('SomeOtherElementName' + i)[0]; // H sütunu için element adı
                        someOtherElement.value = data[i][colArrayIndex];
                        someOtherElement.dispatchEvent(new Event('change'));
                    }
                });
            }
        }
        fillForm(arguments[0], arguments[1]);
    ";

            // One list of strings per sheet row, holding only the selected columns and kept in the
            // same order as selectedColumns. This is why colArrayIndex in the script lines up with
            // colIndex. A DBNull cell turns into an empty string through ToString, and a null one
            // through the ?? fallback.
            var data = dataTable.AsEnumerable().Select(row => selectedColumns.Select(index => row.ItemArray[index]?.ToString() ?? string.Empty).ToList())
                                               .ToList();

            // Selenium passes the nested lists to the script as arrays, which arrive there as
            // arguments[0] and arguments[1].
            js.ExecuteScript(script, data, selectedColumns);

            // Called right after the script returns, so the delayed MeasuredValue writes are still
            // queued in the page when the driver ends.
            driver.Quit();
        }

        private async Task<DataTable> ReadExcelFileAsync(string path)
        {
            // Up to five attempts with one-second pauses, about 4 s of waiting in all. Only
            // IOException is retried, and a missing file is not. The callers are async void
            // handlers, where an exception would escape to the message loop, so the last failure
            // is shown here with the path and the attempt count, and null is returned.
            const int maxRetry = 5;
            const int delayBetweenRetries = 1000; // 1 saniye
            int retryCount = 0;

            while (retryCount < maxRetry)
            {
                try
                {
                    // The read runs on a pool thread so the UI thread stays free; an IOException
                    // thrown inside it surfaces at this await and is caught below.
                    return await Task.Run(() =>
                    {
                        // Try to close any open Excel files first
                        CloseOpenExcelFiles();

                        // ExcelDataReader needs the legacy code page encodings registered on .NET
                        // Core and later; registering them again on later calls is harmless.
                        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

                        // FileShare.ReadWrite lets the open succeed while another process still
                        // holds the file open for writing. A sharing conflict that remains still
                        // throws an IOException and starts a retry.
                        using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            // CreateReader finds the workbook format from the stream's content
                            // rather than from the file extension.
                            using (var reader = ExcelReaderFactory.CreateReader(stream))
                            {
                                var conf = new ExcelDataSetConfiguration
                                {
                                    ConfigureDataTable = _ => new ExcelDataTableConfiguration
                                    {
                                        UseHeaderRow = false // Başlık satırı olmadığını belirtiyoruz
                                    }
                                };

                                var dataSet = reader.AsDataSet(conf);
                                // Only the first sheet is used. With UseHeaderRow false, the
                                // sheet's first row is data row 0, so the column indices start at
                                // the first column of the sheet.
                                var dataTable = dataSet.Tables[0];
                                return dataTable;
                            }
                        }
                    });
                }
                catch (IOException ex)
                {
                    retryCount++;
                    // FileNotFoundException derives from IOException, so it lands in this catch;
                    // the type test makes it end the loop on the first attempt.
                    if (retryCount >= maxRetry || ex is FileNotFoundException)
                    {
                        MessageBox.Show(ex is FileNotFoundException ? ex.Message : $"Dosya erişim hatası: {path} dosyası başka bir işlem tarafından kullanılıyor. {maxRetry} kez denendi.");
                        return null;
                    }
                    // The delay is awaited, so the form keeps responding between attempts.
                    await Task.Delay(delayBetweenRetries);
                }
            }
            return null; // This line will not be reached but required for the method to compile
        }

        /// <summary>
        /// Rewrites column D from the text in column F on the first sheet and saves over the same
        /// file. Rows are numbered from 1 up to the count of used rows, so that count is treated as
        /// the last row number.
        /// </summary>
        public void UpdateCellsBasedOnFColumn(string filePath)
        {
            using (var workbook = new XLWorkbook(filePath))
            {
                var worksheet = workbook.Worksheets.First();
                var rows = worksheet.RowsUsed().Count();

                for (int row = 1; row <= rows; row++)
                {
                    // After trimming and changing to upper case, " tmş " matches "TMŞ" just as
                    // "TMŞ" does.
                    string fValue = worksheet.Cell(row, 6).GetValue<string>().Trim().ToUpper(); // 6. sütun (F)

                    // "TMŞ" gets the toroidal relay text; "B", "C" or "D" get "30 mA"; an empty F
                    // cell gets "Gövde Topraklama". Any other F value leaves D as it was.
                    if (fValue == "TMŞ")
                    {
                        worksheet.Cell(row, 4).Value = "300 mA Toroidal"; // 4. sütun (D)
                    }
                    else if (fValue == "B" || fValue == "C" || fValue == "D")
                    {
                        worksheet.Cell(row, 4).Value = "30 mA";
                    }
                    else if (fValue == "")
                    {
                        worksheet.Cell(row, 4).Value = "Gövde Topraklama";
                    }

                }

                // The workbook is saved in place; this fails if Excel still holds the file, which
                // is why callers run CloseOpenExcelFiles first.
                workbook.SaveAs(filePath);
            }
        }

        /// <summary>
        /// Finds Excel processes whose window title shows metin.xlsx, asks each to close, then
        /// waits 5 s, then kills one a save prompt keeps open. Errors are logged to the list box
        /// and not rethrown, so callers go on to use the file anyway. Callers run this first
        /// because saving the workbook fails while Excel holds it open.
        /// </summary>
        private void CloseOpenExcelFiles()
        {
            try
            {
                var excelProcesses = Process.GetProcessesByName("EXCEL");
                foreach (var process in excelProcesses)
                {
                    // Only processes whose main window title names the file are touched; other
                    // Excel windows are left alone.
                    if (process.MainWindowTitle.Contains("metin.xlsx - Excel") || process.MainWindowTitle.Contains("metin - Excel"))
                    {
                        process.CloseMainWindow();
                        process.WaitForExit(5000);
                        if (!process.HasExited)
                        {
                            process.Kill();
                            process.WaitForExit();
                        }

                        // One log line per process that was closed or killed.
                        listBoxLoglama.Items.Add("metin.xlsx dosyası kapatıldı.");

                    }
                }
            }
            catch (Exception ex)
            {
                listBoxLoglama.Items.Add("Excel dosyasını kapatırken hata oluştu: " + ex.Message);
            }
        }

        /// <summary>
        /// Changes one column of the first sheet in one of two ways. If the search text is empty,
        /// every blank cell gets the new text. Otherwise the search text is matched in any letter
        /// case and replaced inside each cell that contains it.
        /// </summary>
        private void btnReplaceText_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();

            string filePath = "metin.xlsx";
            // The letter is upper-cased because ColumnLetterToNumber counts from 'A'; "c" becomes
            // "C", which gives 3.
            string columnLetter = txtColumnLetter.Text.ToUpper();
            // Lower-cased once so the Contains test below can compare it with the lower-cased cell
            // text.
            string currentText = txtCurrentText.Text.ToLower();
            string newText = txtNewText.Text;

            if (string.IsNullOrWhiteSpace(columnLetter))
            {
                MessageBox.Show("Lütfen sütun harfini girin.");
                return;
            }

            // Convert column letter to column number
            int columnNumber = ColumnLetterToNumber(columnLetter);
            // Only a result of zero or below is rejected here; other input is folded into some
            // column number by ColumnLetterToNumber.
            if (columnNumber == -1)
            {
                MessageBox.Show("Geçersiz sütun harfi.");
                return;
            }

            try
            {
                using (var workbook = new XLWorkbook(filePath))
                {
                    var worksheet = workbook.Worksheets.First();
                    var rows = worksheet.RowsUsed().Count();

                    for (int row = 1; row <= rows; row++)
                    {
                        var cell = worksheet.Cell(row, columnNumber);
                        // A lower-cased copy used only for testing; the replacement further down
                        // works on the cell's original text.
                        string cellValue = cell.GetValue<string>().ToLower();

                        if (string.IsNullOrWhiteSpace(currentText))
                        {
                            // Eğer txtCurrentText boşsa, boş hücrelere yaz
                            if (string.IsNullOrWhiteSpace(cellValue))
                            {
                                // Also writes when newText is empty, leaving the cell blank.
                                cell.Value = newText;
                            }
                        }
                        else
                        {
                            // Eğer txtCurrentText doluysa, mevcut metni txtNewText ile değiştir
                            if (cellValue.Contains(currentText))
                            {
                                // The match is found in any letter case and only it is replaced,
                                // so replacing "bara" with "Pano" in a cell "Bara-X" gives
                                // "Pano-X".
                                cell.Value = Regex.Replace(cell.GetValue<string>(), Regex.Escape(currentText), _ => newText, RegexOptions.IgnoreCase);
                            }
                        }
                    }

                    // One save after the whole loop, so an exception during the loop leaves the
                    // file unchanged.
                    workbook.SaveAs(filePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the row count from txtRandomCount, which rjButton2_Click can fill, and passes it
        /// with the path to ExcelHelper.CheckEmptyCells. The messages that come back replace the
        /// log's contents.
        /// </summary>
        private void btnCheckEmptyCells_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();

            string filePath = "metin.xlsx";

            // Text that is not a whole number stops here before the file is opened; a negative
            // number passes this check.
            if (!int.TryParse(txtRandomCount.Text, out int rows))
            {
                MessageBox.Show("Lütfen geçerli bir satır sayısı girin.");
                return;
            }

            try
            {
                var logMessages = ExcelHelper.CheckEmptyCells(filePath, rows);

                // Log mesajlarını listBoxLoglama'ya ekle
                listBoxLoglama.Items.Clear();
                foreach (var message in logMessages)
                {
                    listBoxLoglama.Items.Add(message);
                }

                // The fallback message is added only when nothing was reported, so the log is
                // never left empty after a successful check.
                if (logMessages.Count == 0)
                {
                    listBoxLoglama.Items.Add("Belirtilen satırlarda boş hücre bulunamadı.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message);
                listBoxLoglama.Items.Add("Bir hata oluştu: " + ex.Message);
            }
        }


        /// <summary>
        /// Puts 120 in the second column for every row whose first given column contains "-bara-"
        /// in any case. For example "Pano-BARA-2" becomes "pano-bara-2", matches, and gets 120.
        /// Other rows are left as they were.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();

            string filePath = "metin.xlsx";
            // Both letters go through ColumnLetterToNumber; an empty box gives -1 and is rejected
            // below.
            int columnA = ColumnLetterToNumber(txtColumnA.Text.ToUpper());
            int columnC = ColumnLetterToNumber(txtColumnC.Text.ToUpper());

            if (columnA == -1 || columnC == -1)
            {
                MessageBox.Show("Lütfen geçerli sütun harfleri girin.");
                return;
            }

            try
            {
                using (var workbook = new XLWorkbook(filePath))
                {
                    var worksheet = workbook.Worksheets.First();
                    var rows = worksheet.RowsUsed().Count();

                    for (int row = 1; row <= rows; row++)
                    {
                        var cellA = worksheet.Cell(row, columnA).GetValue<string>().ToLower();

                        if (cellA.Contains("-bara-"))
                        {
                            // Written as a number and not as text, so the cell holds the numeric
                            // value 120.
                            worksheet.Cell(row, columnC).Value = 120;
                        }
                    }

                    workbook.SaveAs(filePath);
                    listBoxLoglama.Items.Add("OK.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads letters as base 26 digits with A = 1. "AB" gives 1, then 1 × 26 + 2 = 28. Each
        /// character is added by its distance from 'A', and only a total of zero or below returns
        /// -1, as happens for an empty string.
        /// </summary>
        private int ColumnLetterToNumber(string columnLetter)
        {
            int columnNumber = 0;
            foreach (char c in columnLetter)
            {
                columnNumber *= 26;
                columnNumber += (c - 'A' + 1);
            }
            return columnNumber > 0 ? columnNumber : -1;
        }

        private void btnOpenExcel_Click(object sender, EventArgs e)
        {
            // Built from the application folder. The relative "metin.xlsx" used by the other
            // handlers resolves against the process's current directory instead.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "metin.xlsx");
            if (File.Exists(path))
            {
                try
                {
                    // Dosyayı Excel programı ile açmak için
                    ProcessStartInfo psi = new ProcessStartInfo
                    {
                        FileName = "EXCEL.EXE",
                        Arguments = "\"" + path + "\"",
                        UseShellExecute = true
                    };
                    Process.Start(psi);
                    listBoxLoglama.Items.Add("metin.xlsx dosyası açıldı.");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Excel dosyasını açarken bir hata oluştu: " + ex.Message);
                    listBoxLoglama.Items.Add("Excel dosyasını açarken bir hata oluştu: " + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("metin.xlsx dosyası bulunamadı.");
                listBoxLoglama.Items.Add("metin.xlsx dosyası bulunamadı.");
            }
        }

        /// <summary>
        /// Releases the file and runs UpdateCellsBasedOnFColumn. Unlike the other edit handlers it
        /// has no try block, so a failed save propagates as an exception out of the click handler.
        /// </summary>
        private void btnUpdateCells_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();

            string filePath = "metin.xlsx";
            UpdateCellsBasedOnFColumn(filePath);
            MessageBox.Show("Güncelleme tamamlandı.");
        }

        private void btnUpdateGColumnBasedOnFColumn_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();

            string filePath = "metin.xlsx";
            // InputBox returns an empty string when cancelled, so cancelling leaves the file
            // unchanged.
            string newValue = Microsoft.VisualBasic.Interaction.InputBox("G sütununa yazılacak değeri girin:", "Değer Girişi", "");

            if (!string.IsNullOrEmpty(newValue))
            {
                var excelService = new ExcelService();
                excelService.UpdateGColumnBasedOnFColumn(filePath, newValue);
                MessageBox.Show("Güncelleme tamamlandı.");
            }
        }

        /// <summary>
        /// Asks for a start row, an end row and a value, and passes them to ExcelService. A cancel
        /// or a non-number in either row box ends the handler, and an empty value skips the update.
        /// The order of start and end is not checked here.
        /// </summary>
        private void btnUpdateGColumnForFColumnInRange_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();

            string filePath = "metin.xlsx";
            if (!int.TryParse(Microsoft.VisualBasic.Interaction.InputBox("Başlangıç satırını girin:", "Başlangıç Satırı Girişi", ""), out int startRow))
                return;
            if (!int.TryParse(Microsoft.VisualBasic.Interaction.InputBox("Bitiş satırını girin:", "Bitiş Satırı Girişi", ""), out int endRow))
                return;
            string newValue = Microsoft.VisualBasic.Interaction.InputBox("G sütununa yazılacak değeri girin:", "Değer Girişi", "");

            if (!string.IsNullOrEmpty(newValue))
            {
                var excelService = new ExcelService();
                excelService.UpdateGColumnForFColumnInRange(filePath, startRow, endRow, newValue);
                MessageBox.Show("Güncelleme tamamlandı.");
            }
        }

        private void btnUpdateGColumnBasedOnEColumn_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();

            string filePath = "metin.xlsx";
            // Both boxes are always shown; the update runs only when neither is empty.
            string targetValue = Microsoft.VisualBasic.Interaction.InputBox("E sütunundaki hedef değeri girin:", "Hedef Değer Girişi", "");
            string newValue = Microsoft.VisualBasic.Interaction.InputBox("G sütununa yazılacak değeri girin:", "Değer Girişi", "");

            if (!string.IsNullOrEmpty(targetValue) && !string.IsNullOrEmpty(newValue))
            {
                var excelService = new ExcelService();
                excelService.UpdateGColumnBasedOnEColumn(filePath, targetValue, newValue);
                MessageBox.Show("Güncelleme tamamlandı.");
            }
        }

        /// <summary>
        /// Starts Chrome with the debugging port 9222 that the driver code attaches to, and with
        /// its own profile folder, so it runs apart from the user's usual Chrome profile. The
        /// process handle is not kept, and closing the form does not close Chrome.
        /// </summary>
        private void btnChromeAc_Click(object sender, EventArgs e)
        {
            try
            {
                // Chrome'u uzaktan hata ayıklama portuyla başlatıyoruz
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = @"C:\Program Files\Google\Chrome\Application\chrome.exe", // Chrome'un tam yolu buraya yazılmalı
                    Arguments = @"--remote-debugging-port=9222 --user-data-dir=C:\selenum\ChromeProfile https://app.inspection.example/EXT/PKControl/EKControlList",
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                Process chromeProcess = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message);
            }
        }

        /// <summary>
        /// Counts the rows of the grounding table on the attached page; the driver field must
        /// already be set by InitializeDriverAsync.
        /// </summary>
        public int GetRowCountInChrome()
        {
            var rows = driver.FindElements(By.XPath("//table[@id='groundingItemTable']//tbody/tr"));
            return rows.Count;
        }

        /// <summary>
        /// Checks every table row on the page and writes one log line per problem found. For rows
        /// whose OpenningType shows TMŞ, B, C or D, InA must be non-empty and must not be exactly
        /// "0". Every row that has an OpenningType must also have a non-empty IaA. The driver is
        /// quit at the end, so each check needs a new InitializeDriverAsync call.
        /// </summary>
        public void CheckLnAValues(ListBox lstLog)
        {
            bool sorunBulundu = false;

                try
                {
                    if (driver == null || wait == null)
                    {
                        lstLog.Items.Add("Driver veya wait nesnesi başlatılmamış.");
                        return;
                    }

                    int rowCount = GetRowCountInChrome();
                    for (int i = 0; i < rowCount; i++)
                    {
                        // Açma Tipi öğesini bul
                        string acmaTipiXPath = $"//select[@name='OpenningType{i}']";
                        // A null result is treated as a missing element for that row; the wait
                        // allows up to the 5 seconds set in InitializeDriverAsync.
                        var acmaTipiElement = SeleniumHelper.FindVisibleOrNull(wait, acmaTipiXPath);
                        if (acmaTipiElement == null)
                        {
                            // Logged without setting sorunBulundu, so when this is the only
                            // problem the final "no problems" line still appears.
                            lstLog.Items.Add($"Satır {i + 1}: Açma Tipi öğesi bulunamadı.");
                            continue;
                        }

                        var select = new SelectElement(acmaTipiElement);
                        // Compared with the option's visible text, not its value attribute.
                        var selectedValue = select.SelectedOption.Text;

                       
                        if (selectedValue == "TMŞ" || selectedValue == "B" || selectedValue == "C" || selectedValue == "D")
                        {
                            string lnAXPath = $"//input[@name='InA{i}']";
                            var lnAElement = SeleniumHelper.FindVisibleOrNull(wait, lnAXPath);
                            if (lnAElement == null)
                            {
                                lstLog.Items.Add($"Satır {i + 1}: ln(A) öğesi bulunamadı.");
                                sorunBulundu = true;
                                continue;
                            }

                            var lnAValue = lnAElement.GetAttribute("value");
                            if (string.IsNullOrWhiteSpace(lnAValue))
                            {
                                lstLog.Items.Add($"Satır {i + 1}: ln(A) değeri boş.");
                                sorunBulundu = true;
                            }
                            else if (lnAValue == "0")
                            {
                                lstLog.Items.Add($"Satır {i + 1}: ln(A) değeri 0.");
                                sorunBulundu = true;
                            }
                        }

                        // IaA${i} öğesini bul
                        string iaAXPath = $"//input[@name='IaA{i}']";
                        var iaAElement = SeleniumHelper.FindVisibleOrNull(wait, iaAXPath);
                        if (iaAElement == null)
                        {
                            lstLog.Items.Add($"Satır {i + 1}: IaA öğesi bulunamadı.");
                            sorunBulundu = true;
                            // Skips to the next row; the IaA value test below needs the element.
                            continue;
                        }

                        var iaAValue = iaAElement.GetAttribute("value");
                        if (string.IsNullOrWhiteSpace(iaAValue))
                        {
                            lstLog.Items.Add($"Satır {i + 1}: IaA değeri boş.");
                            sorunBulundu = true;
                        }
                    }

                    if (!sorunBulundu)
                    {
                        lstLog.Items.Add("Hiçbir sorun bulunamadı.");
                    }

                    // ChromeDriver'ı kapatıyoruz
                    driver.Quit();
                }
                catch (Exception ex)
                {
                    lstLog.Items.Add("Değerler kontrol edilirken hata oluştu: " + ex.Message);
                    driver?.Quit();
                }

            }

            /// <summary>
            /// Attaches a driver and runs CheckLnAValues. InitializeDriverAsync contains no await,
            /// so its body finishes before the call returns, and driver and wait are set before the
            /// check begins even without awaiting.
            /// </summary>
            private void btnChromeKontrol_Click(object sender, EventArgs e)
            {
                try
                {
                    string chromeDriverPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chromedriver.exe");
                    InitializeDriverAsync(chromeDriverPath);
                    CheckLnAValues(listBoxLoglama);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Hata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        /// <summary>
        /// Rewrites every page input whose name starts with LimitValue when its value exactly
        /// equals one of targetValues, using the new value at the same position. The two lists pair
        /// up by index, and the driver is quit at the end.
        /// </summary>
        public void UpdateLimitValues(List<string> targetValues, List<string> newValues, ListBox lstLog)
        {
            try
            {
                if (driver == null || wait == null)
                {
                    lstLog.Items.Add("Driver veya wait nesnesi başlatılmamış.");
                    return;
                }

                if (targetValues.Count != newValues.Count)
                {
                    lstLog.Items.Add("Hedef ve yeni değer listelerinin uzunlukları eşit olmalıdır.");
                    return;
                }

                // The inner loop keeps going after a match, so a value can be rewritten more than
                // once. With targets "2,10" and new values "10,20", an input holding "2" first
                // becomes "10", then matches the second target and ends as "20", which counts as 2
                // updates. Each match dispatches a change event so the page sees the new value.
                var script = @"
        var targetValues = arguments[0];
        var newValues = arguments[1];
        var inputs = document.querySelectorAll('input[name^=""LimitValue""]');
        var updatedCount = 0;
        inputs.forEach(function(input) {
            for (var i = 0; i < targetValues.length; i++) {
                if (input.value === targetValues[i]) {
                    input.value = newValues[i];
                    input.dispatchEvent(new Event('change'));
                    updatedCount++;
                }
            }
        });
        return updatedCount;";

                // Sayfanın tamamen yüklenmesini bekliyoruz
                wait.Until(driver =>
                    ((IJavaScriptExecutor)driver).ExecuteScript("return document.readyState").Equals("complete"));

                // Scrolls each limit input into view before the script runs.
                var limitValueElements = driver.FindElements(By.XPath("//input[starts-with(@name, 'LimitValue')]"));
                foreach (var element in limitValueElements)
                {
                    ((IJavaScriptExecutor)driver).ExecuteScript("arguments[0].scrollIntoView(true);", element);
                }

                // Selenium returns JavaScript whole numbers as Int64, hence the cast to long.
                var updatedCount = (long)((IJavaScriptExecutor)driver).ExecuteScript(script, targetValues.ToArray(), newValues.ToArray());
                lstLog.Items.Add($"{updatedCount} öğe güncellendi.");

                driver.Quit();
            }
            catch (Exception ex)
            {
                lstLog.Items.Add("Değerler güncellenirken hata oluştu: " + ex.Message);
                driver?.Quit();
            }
        }

        /// <summary>
        /// Attaches the driver, then splits both boxes on commas and trims each part. "2, 166"
        /// gives ["2", "166"]. An empty box gives one empty string, which counts as one entry when
        /// the lengths are compared.
        /// </summary>
        private async void btnSinirDeger_Click(object sender, EventArgs e)
        {
            try
            {
                string chromeDriverPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chromedriver.exe");
                await InitializeDriverAsync(chromeDriverPath);

                // Tüm değerleri alıyoruz
                var targetValues = txtTargetValue.Text.Split(',').Select(value => value.Trim()).ToList();
                var newValues = txtNewValue.Text.Split(',').Select(value => value.Trim()).ToList();

                UpdateLimitValues(targetValues, newValues, listBoxLoglama);
            }
            catch (Exception ex)
            {
                listBoxLoglama.Items.Add("Hata: " + ex.Message);
            }
        }

        /// <summary>
        /// Attaches to the already running Chrome on port 9222 through the chromedriver beside the
        /// executable, instead of starting a new browser. It replaces both shared fields, and the 5
        /// second wait applies to the check and limit methods.
        /// </summary>
        public async Task InitializeDriverAsync(string chromeDriverPath)
        {
            var service = ChromeDriverService.CreateDefaultService(chromeDriverPath);
            var options = new ChromeOptions();
            options.DebuggerAddress = "127.0.0.1:9222";
            driver = new ChromeDriver(service, options);
            wait = new WebDriverWait(driver, TimeSpan.FromSeconds(5));
        }
        private void BtnSelectAll_Click(object sender, EventArgs e)
        {
            // Tüm öğeleri seç
            for (int i = 0; i < clbColumns.Items.Count; i++)
            {
                clbColumns.SetItemChecked(i, true);
            }
        }

        private void BtnDeselectAll_Click(object sender, EventArgs e)
        {
            // Tüm öğelerin seçimini kaldır
            for (int i = 0; i < clbColumns.Items.Count; i++)
            {
                clbColumns.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Same flow as btnStartChrome_Click for the leakage table. It clicks the button that adds
        /// leakage rows, and sheet columns 0 to 7 map to MeasuredLocation, LeakageRole,
        /// OpenningCurrent, OpenningValue, Otomet, TestPoint, RCDNo and Result.
        /// </summary>
        private async void btnKacakAkim_Click(object sender, EventArgs e)
        {
            CloseOpenExcelFiles();

            string excelFilePath = "metin.xlsx";
            var dataTable = await ReadExcelFileAsync(excelFilePath);
            if (dataTable == null) return;
            var selectedColumns = clbColumns.CheckedIndices.Cast<int>().ToList();

            if (!selectedColumns.Any())
            {
                MessageBox.Show("Lütfen yazdırmak istediğiniz sütunları seçin.");
                return;
            }

            var options = new ChromeOptions();
            options.DebuggerAddress = "127.0.0.1:9222";
            IWebDriver driver = new ChromeDriver(options);
            var js = (IJavaScriptExecutor)driver;

            // Unlike the grounding script, each element is tested before use, and a missing one is
            // written to the browser console instead of stopping the script. The two numeric
            // fields have their first comma changed to a dot and keep one decimal: "12,34" is
            // written as "12.3", while "40" stays 40.
            string script = @"
    function fillForm(data, columns) {
        function setSelectValue(selectElement, value) {
            for (let i = 0; i < selectElement.options.length; i++) {
                if (selectElement.options[i].value === value || selectElement.options[i].innerText === value) {
                    selectElement.selectedIndex = i;
                    selectElement.dispatchEvent(new Event('change'));
                    return;
                }
            }
        }

        var existingRowCount = document.querySelectorAll('table#groundingItemTable tbody tr').length;

        // Eğer veri daha fazla satır gerektiriyorsa, eksik satırları ekle
        if (data.length > existingRowCount) {
            var additionalRowsNeeded = data.length - existingRowCount;
            for (let i = 0; i < additionalRowsNeeded; i++) {
                var addButton = document.querySelector('button.btn.btn-default.btn-sm[ng-click=""addLeakageItem();""]');
                if (addButton) {
                    addButton.click();
                } else {
                    console.log('Ekle butonu bulunamadı.');
                }
            }
        }

        for (let i = 0; i < data.length; i++) {
            columns.forEach(function(colIndex, colArrayIndex) {
                if (colIndex == 0 && data[i][colArrayIndex]) {
                    var measuredLocationElement = document.getElementsByName('MeasuredLocation' + i)[0];
                    if (measuredLocationElement) {
                        measuredLocationElement.value = data[i][colArrayIndex];
                        measuredLocationElement.dispatchEvent(new Event('change'));
                    } else {
                        console.log('MeasuredLocation' + i + ' bulunamadı.');
                    }
                }
                if (colIndex == 1 && data[i][colArrayIndex]) {
                    var leakageRoleElement = document.getElementsByName('LeakageRole' + i)[0];
                    if (leakageRoleElement) {
                        setSelectValue(leakageRoleElement, data[i][colArrayIndex]);
                    } else {
                        console.log('LeakageRole' + i + ' bulunamadı.');
                    }
                }
                if (colIndex == 2 && data[i][colArrayIndex]) {
                    var openningCurrentElement = document.getElementsByName('OpenningCurrent' + i)[0];
                    if (openningCurrentElement) {
                        var openningCurrentValue = data[i][colArrayIndex].replace(',', '.'); // Virgülü noktaya çevir
                        if (Number.isInteger(parseFloat(openningCurrentValue))) {
                            openningCurrentElement.value = parseInt(openningCurrentValue);
                        } else {
                            openningCurrentElement.value = parseFloat(openningCurrentValue).toFixed(1);
                        }
                        openningCurrentElement.dispatchEvent(new Event('change'));
                    } else {
                        console.log('OpenningCurrent' + i + ' bulunamadı.');
                    }
                }
                if (colIndex == 3 && data[i][colArrayIndex]) {
                    var openningValueElement = document.getElementsByName('OpenningValue' + i)[0];
                    if (openningValueElement) {
                        var openningValue = data[i][colArrayIndex].replace(',', '.'); // Virgülü noktaya çevir
                        if (Number.isInteger(parseFloat(openningValue))) {
                            openningValueElement.value = parseInt(openningValue);
                        } else {
                            openningValueElement.value = parseFloat(openningValue).toFixed(1);
                        }
                        openningValueElement.dispatchEvent(new Event('change'));
                    } else {
                        console.log('OpenningValue' + i + ' bulunamadı.');
                    }
                }
                if (colIndex == 4 && data[i][colArrayIndex]) {
                    var otometElement = document.getElementsByName('Otomet' + i)[0];
                    if (otometElement) {
                        otometElement.value = data[i][colArrayIndex];
                        otometElement.dispatchEvent(new Event('change'));
                    } else {
                        console.log('Otomet' + i + ' bulunamadı.');
                    }
                }
                if (colIndex == 5 && data[i][colArrayIndex]) {
                    var testPointElement = document.getElementsByName('TestPoint' + i)[0];
                    if (testPointElement) {
                        setSelectValue(testPointElement, data[i][colArrayIndex]);
                    } else {
                        console.log('TestPoint' + i + ' bulunamadı.');
                    }
                }
                if (colIndex == 6 && data[i][colArrayIndex]) {
                    var rcdNoElement = document.getElementsByName('RCDNo' + i)[0];
                    if (rcdNoElement) {
                        rcdNoElement.value = data[i][colArrayIndex];
                        rcdNoElement.dispatchEvent(new Event('change'));
                    } else {
                        console.log('RCDNo' + i + ' bulunamadı.');
                    }
                }
                if (colIndex == 7 && data[i][colArrayIndex]) {
                    var resultElement = document.getElementsByName('Result' + i)[0];
                    if (resultElement) {
                        setSelectValue(resultElement, data[i][colArrayIndex]);
                    } else {
                        console.log('Result' + i + ' bulunamadı.');
                    }
                }
            });
        }
    }
    fillForm(arguments[0], arguments[1]);
    ";

            // Built the same way as in btnStartChrome_Click: the selected columns in ascending
            // order, with empty or null cells turned into empty strings, which the script skips.
            var data = dataTable.AsEnumerable().Select(row => selectedColumns.Select(index => row.ItemArray[index]?.ToString() ?? string.Empty).ToList())
                                               .ToList();

            js.ExecuteScript(script, data, selectedColumns);

            // Called once the synchronous script has returned; this script has no delayed writes.
            driver.Quit();
        }

        // Satır sayısını textbox'a almak için Excel okuması
        public async Task WriteRowCountToTextBoxAsync()
        {
            string excelFilePath = "metin.xlsx"; // Excel dosyanızın yolu

            await Task.Run(() =>
            {
                using (var workbook = new XLWorkbook(excelFilePath))
                {
                    var worksheet = workbook.Worksheet(1); // İlk sayfayı alıyoruz
                    // The count of used rows, not the last row number, so blank rows between used
                    // ones are not counted.
                    var rowCount = worksheet.RowsUsed().Count(); // Kullanılan satır sayısını alıyoruz

                    Invoke(new MethodInvoker(() =>
                    {
                        txtRandomCount.Text = rowCount.ToString();
                    }));
                }
            });
        }

        /// <summary>
        /// Opens Explorer on the application folder, where btnOpenExcel_Click looks for metin.xlsx
        /// and InitializeDriverAsync expects chromedriver.exe.
        /// </summary>
        private void rjButton1_Click(object sender, EventArgs e)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            Process.Start("explorer.exe", path);
        }

        /// <summary>
        /// The row count is awaited, so a failed read of metin.xlsx is shown and the list is left
        /// as it was. PopulateCheckedListBox is not awaited: the handler returns before it ends.
        /// </summary>
        private async void rjButton2_Click(object sender, EventArgs e)
        {
            // Satır sayısını yükle
            try
            {
                await WriteRowCountToTextBoxAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message);
                return;
            }

            // CheckedListBox'u doldur
            PopulateCheckedListBox();
        }
    }
}
