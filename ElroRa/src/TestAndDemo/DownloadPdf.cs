/*
 * Drives an already running Chrome through Selenium: it fills the filters of a web portal's
 * control list, pages through the result grid and clicks each matching row's report link. Each
 * downloaded PDF is then renamed and moved into a folder tree under the configured target path.
 * The filter values come from combo boxes filled from Dosyalar\settings.txt, and the checked
 * entries of clbForm choose which portal forms are fetched. btnSearch_Click runs
 * SearchAndDownloadPdfAsync once per checked form on a pool thread, one form after another. File
 * and folder names are built from grid cells and from labelled values read out of the PDF text
 * with iTextSharp, all passed through NormalizeFileName, while the worker reads controls only
 * through Invoke and reports through LogMessage.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using Polly;
using Polly.Retry;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics;
using ElroRa.RJForms;
using Path = System.IO.Path;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
using System.Drawing;

namespace ElroRa.TestAndDemo
{
    /// <summary>
    /// State shared between the UI thread and the worker started by btnSearch_Click lives in the
    /// fields below: selectedForms, the CancellationTokenSource and the log lock. Every control the
    /// worker reads goes through Invoke, because WinForms controls may only be used from the thread
    /// that created them.
    /// </summary>
    public class DownloadPdf : RJChildForm
    {
        /// <summary>
        /// Static, so log.txt is emptied by the first LogMessage call in the process and only
        /// appended to afterwards, even when the form is opened a second time.
        /// </summary>
        private static bool _logFileCleared = false;
        /// <summary>
        /// Raw entries of the ictesisat= settings line, split on commas without trimming; stays
        /// null until btnSelectAll_Click calls LoadIctesisatItems.
        /// </summary>
        string[] ictesisatItems;
        private ElroRa.RJControls.RJLabel rjLabel2;
        private ElroRa.RJControls.RJLabel rjLabel1;
        private ElroRa.RJControls.RJDataGridView rjDataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1;
        /// <summary>
        /// Filled from settings keys or from defaultAltBirim.txt; its text must equal one of the
        /// portal's sub-unit options exactly, or the search for that form stops at SelectByText.
        /// </summary>
        private ElroRa.RJControls.RJComboBox cmbAltBirim;
        /// <summary>
        /// Its selected text, run through NormalizeFileName, becomes the first folder level under
        /// targetPath; for example "Topraklama Ölçümü" becomes "TOPRAKLAMA OLCUMU".
        /// HandleUnmovedFiles also branches on that value.
        /// </summary>
        private ElroRa.RJControls.RJComboBox cbKlasorAdi;
        private ElroRa.RJControls.RJButton button1;
        private ElroRa.RJControls.RJButton btnDurdur;
        private ElroRa.RJControls.RJButton btnSearch;
        private ElroRa.RJControls.RJButton btnStart;
        private ElroRa.RJControls.RJDatePicker dtpEndDate;
        private ElroRa.RJControls.RJDatePicker dtpStartDate;
        private ElroRa.RJControls.RJLabel rjLabel3;
        private ElroRa.RJControls.RJLabel rjLabel11;
        private System.Windows.Forms.TextBox txtIntervalCount;
        private ElroRa.RJControls.RJLabel rjLabel5;
        private ElroRa.RJControls.RJLabel rjLabel4;
        private ElroRa.RJControls.RJComboBox cbLocation;
        private ElroRa.RJControls.RJComboBox cbFormStatus;
        private ElroRa.RJControls.RJComboBox cbExpert;
        /// <summary>
        /// Its selected index picks which settings key refills cmbAltBirim, and its text is chosen
        /// in the portal's equipment-unit dropdown.
        /// </summary>
        private ElroRa.RJControls.RJComboBox cmbEkipmanAlt;
        private ElroRa.RJControls.RJButton btnSearchForms;
        private ElroRa.RJControls.RJTextBox txtSearch;
        private ElroRa.RJControls.RJButton rjButton1;
        private ElroRa.RJControls.RJButton btnSelectAll;
        /// <summary>
        /// Lists portal form names from the formlar setting; its ItemCheck handler mirrors each
        /// check and uncheck into selectedForms.
        /// </summary>
        private ElroRa.RJControls.RJCheckedListBox clbForm;
        /// <summary>
        /// Receives every LogMessage line, always added on the UI thread.
        /// </summary>
        private ElroRa.RJControls.RJListBox lstLog;
        /// <summary>
        /// Names of the checked forms. SearchAndDownloadPdfAsync also reads this from a worker
        /// thread, through Invoke, to filter grid rows.
        /// </summary>
        private List<string> selectedForms = new List<string>();

        /// <summary>
        /// Resolved against the program folder, so the driver executable is expected to sit beside
        /// the program.
        /// </summary>
        private readonly string chromeDriverPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chromedriver.exe");
        /// <summary>
        /// Replaced at the start of every btnSearch_Click run; btnDurdur_Click cancels whichever
        /// source is current, so Durdur only reaches the run started last.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Serialises the truncate-once check and the appends to log.txt across the UI thread and
        /// the worker threads.
        /// </summary>
        private readonly object _logLock = new object();
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Order matters: the controls must exist before the settings fill the combo boxes. At this
        /// point ictesisatItems is still null, so PopulateCheckedListBox only empties clbForm;
        /// DownloadPdf_Load fills it afterwards from the formlar setting.
        /// </summary>
        public DownloadPdf()
        {
            InitializeComponent();
            LoadSettingsAndPopulateComboBoxes();
            PopulateCheckedListBox();

        }
        /// <summary>
        /// Callable from any thread. From another thread the list box is updated through Invoke,
        /// which blocks the caller until the UI thread has added the line; it is called outside the
        /// lock, so a UI thread waiting for the lock cannot deadlock with it. "log.txt" is
        /// relative, so it lands in the working directory, not the program folder.
        /// </summary>
        private void LogMessage(string message)
        {
            string logEntry;
            lock (_logLock)
            {
                // The flag is tested and set inside the lock, so two threads logging at the same
                // moment cannot both truncate the file.
                if (!_logFileCleared)
                {
                    File.WriteAllText("log.txt", string.Empty);
                    _logFileCleared = true;
                }

                logEntry = $"{DateTime.Now}: {message}";
                // The same timestamped text goes to the file and to the list box, so both show
                // identical lines.
                File.AppendAllText("log.txt", logEntry + Environment.NewLine);
            }
            // Before the form has a window handle (in the constructor) Invoke throws, and no other
            // thread can be logging yet.
            if (lstLog.InvokeRequired) lstLog.Invoke((Action)(() => lstLog.Items.Add(logEntry)));
            else lstLog.Items.Add(logEntry);
        }
        /// <summary>
        /// Reads settings.txt from the Dosyalar folder beside the program and replaces the designer
        /// items of cbExpert, cbLocation and cbFormStatus. ReadSettings calls File.ReadAllLines
        /// without a prior existence check, so a missing file throws out of the constructor. The
        /// empty-dictionary branch covers only a file that exists but holds no key=value lines.
        /// </summary>
        private void LoadSettingsAndPopulateComboBoxes()
        {
            string settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");

            Dictionary<string, string> settings = ReadSettings(settingsFilePath);
            // A file with only blank lines, or lines without '=', ends up here; the three combo
            // boxes then keep their designer items.
            if (settings.Count == 0)
            {
                LogMessage("Settings dosyası okunamadı veya boş.");
                MessageBox.Show("Settings dosyası okunamadı veya boş.");
                return;
            }

            // Each value is a comma list: "muayeneUzmanlari=A, B" gives "A" and "B" after
            // trimming.
            List<string> expertItems = GetSettingValues(settings, "muayeneUzmanlari");
            List<string> formItems = GetSettingValues(settings, "formlar");
            List<string> lokasyonItems = GetSettingValues(settings, "lokasyonlar");
            List<string> formDurumlariItems = GetSettingValues(settings, "formDurumlari");

            PopulateComboBox(cbExpert, expertItems);
            PopulateComboBox(cbLocation, lokasyonItems);
            PopulateComboBox(cbFormStatus, formDurumlariItems);
        }


        /// <summary>
        /// Runs the checked forms strictly one after another, each on a pool thread so the UI stays
        /// responsive while Selenium blocks. SearchAndDownloadPdfAsync catches exceptions raised
        /// after its driver exists, including a cancellation, so after Durdur the running form ends
        /// through its own catch. The next Task.Run, given the already cancelled token, then throws
        /// OperationCanceledException into the catch below.
        /// </summary>
        private async void btnSearch_Click(object sender, EventArgs e)
        {
            // Yeni bir CancellationTokenSource oluştur
            _cancellationTokenSource = new CancellationTokenSource();
            // Captured once, so every form in this run shares one token even if Başlat is pressed
            // again and replaces the field.
            var token = _cancellationTokenSource.Token;

            try
            {
                // Snapshot of the checked entries, taken on the UI thread before any await. Forms
                // checked later do not join this run, although the worker's row filter reads the
                // live list.
                List<string> selectedForms = clbForm.CheckedItems.Cast<string>().ToList();
                if (selectedForms.Count == 0)
                {
                    MessageBox.Show("Lütfen en az bir form seçin.");
                    return;
                }

                foreach (var selectedForm in selectedForms)
                {
                    // The token given to Task.Run only stops a form that has not started yet; a
                    // form already running notices cancellation only at its own
                    // ThrowIfCancellationRequested checks.
                    await Task.Run(() => SearchAndDownloadPdfAsync(selectedForm, token), token);
                }

                // Logged even when single forms failed, because failures after the driver starts
                // are logged and swallowed inside SearchAndDownloadPdfAsync.
                LogMessage("Tüm işlemler tamamlandı.");
            }
            catch (OperationCanceledException)
            {
                LogMessage("İşlem iptal edildi.");
            }
            catch (Exception ex)
            {
                LogMessage("Hata: " + ex.Message);
            }
        }


        /// <summary>
        /// Never overwrites. If base.pdf exists it tries "base (1).pdf", then "base (2).pdf", and
        /// moves the file to the first free name; with Q.pdf and Q (1).pdf present, the file
        /// becomes Q (2).pdf. baseFileName must come without the extension, which is added here.
        /// </summary>
        private void MoveFileWithNumbering(string sourceFilePath, string destinationDirectory, string baseFileName)
        {
            // Creates the whole chain of missing folders and does nothing when it already exists.
            Directory.CreateDirectory(destinationDirectory);

            string destinationFilePath = Path.Combine(destinationDirectory, baseFileName + ".pdf");
            int counter = 1;

            while (File.Exists(destinationFilePath))
            {
                destinationFilePath = Path.Combine(destinationDirectory, $"{baseFileName} ({counter}).pdf");
                counter++;
            }

            // File.Move throws when the source is missing or locked. Callers in
            // SearchAndDownloadPdfAsync catch and log that, leaving the file where it was.
            File.Move(sourceFilePath, destinationFilePath);
            LogMessage($"Dosya başarıyla taşındı: {sourceFilePath} -> {destinationFilePath}");
        }


        /// <summary>
        /// Handles one portal form, from filters to filed PDFs. It attaches to the running browser,
        /// sets every filter from the UI and pages through the result grid. On each page it first
        /// collects the control ids of matching rows, then downloads and files their reports one by
        /// one. Settings are reread on every call, so edits to settings.txt apply from the next
        /// form on.
        /// </summary>
        private async Task SearchAndDownloadPdfAsync(string portalFormName, CancellationToken token)
        {
            string settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");

            Dictionary<string, string> settings = ReadSettings(settingsFilePath);
            // Must be the browser's download folder: the newest file there is taken to be the
            // report just clicked.
            string downloadPath = GetSettingValue(settings, "downloadPath");
            // Root of the sorted tree; every filed PDF goes somewhere under targetPath\<folder
            // name>.
            string targetPath = GetSettingValue(settings, "targetPath");

            // Cleared only by the paging block at the end of each page pass.
            bool hasNextPage = true;
            // Overwritten below with the normalized folder name before any path is built from it.
            string selectedForm = "Form Adı";
            // Control ids (grid column 15) of the current page's matching rows; emptied after each
            // page.
            List<string> KontrolIdList = new List<string>();

            var service = ChromeDriverService.CreateDefaultService(chromeDriverPath);
            var options = new ChromeOptions();
            // Attaches to an already running browser through its remote-debugging endpoint instead
            // of launching one. The browser started by button1_Click, with its profile and open
            // page, is therefore the one that gets driven.
            options.DebuggerAddress = "127.0.0.1:9222";

            using (var driver = new ChromeDriver(service, options))
            {
                try
                {
                    // Each form starts from a fresh load of the list page before its filters are
                    // set.
                    driver.Navigate().GoToUrl("https://app.inspection-portal.example/EXT/PKControl/EKControlList");

                    try
                    {
                        ((IJavaScriptExecutor)driver).ExecuteScript($"document.getElementById('filter_startdate').value = arguments[0];", dtpStartDate.Invoke(() => dtpStartDate.Value.ToString("dd.MM.yyyy")));
                        ((IJavaScriptExecutor)driver).ExecuteScript($"document.getElementById('filter_enddate').value = arguments[0];", dtpEndDate.Invoke(() => dtpEndDate.Value.ToString("dd.MM.yyyy")));

                        // Each element is fetched with getElementById through JavaScript.
                        // SelectElement needs a select element, and SelectByText(text, false)
                        // needs an option whose text equals the UI value exactly. Otherwise a
                        // NoSuchElementException ends this form at the catch below.
                        IWebElement dropdownMuayeneUzmaniElement = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return document.getElementById('filter_createduser');");
                        SelectElement dropdownMuayeneUzmani = new SelectElement(dropdownMuayeneUzmaniElement);
                        // cbExpert.Text is read on the UI thread through Invoke, since this method
                        // runs on a pool thread.
                        dropdownMuayeneUzmani.SelectByText((string)cbExpert.Invoke(() => cbExpert.Text), false);

                        IWebElement dropdownFormElement = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return document.getElementById('filter_form');");
                        SelectElement dropdownForm = new SelectElement(dropdownFormElement);
                        // The portal form is chosen by the exact checked name, so a name that
                        // still carries spaces from the settings line finds no option.
                        dropdownForm.SelectByText(portalFormName, false);
                        // From here on selectedForm is the folder name from cbKlasorAdi, not the
                        // portal form name in portalFormName; e.g. "İç Tesisat" becomes "IC
                        // TESISAT". With no item selected, SelectedItem is null and this form is
                        // abandoned at the catch below.
                        selectedForm = NormalizeFileName((string)cbKlasorAdi.Invoke(() => cbKlasorAdi.SelectedItem.ToString()));


                        IWebElement dropdownLocationElement = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return document.getElementById('filter_location');");
                        SelectElement dropdownLocation = new SelectElement(dropdownLocationElement);
                        dropdownLocation.SelectByText((string)cbLocation.Invoke(() => cbLocation.Text), false);

                        IWebElement dropdownEkipmanAltElement = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return document.getElementById('filter_equipmentunit');");
                        SelectElement dropdownEkipmanAlt = new SelectElement(dropdownEkipmanAltElement);
                        dropdownEkipmanAlt.SelectByText((string)cmbEkipmanAlt.Invoke(() => cmbEkipmanAlt.Text), false);

                        // Fixed wait between choosing the equipment unit and reading the sub-unit
                        // options. If the wanted option is not there yet when the next lines run,
                        // SelectByText throws and the form ends at the catch.
                        await Task.Delay(4000);

                        IWebElement dropdownAltBirimElement = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return document.getElementById('filter_equipmentunititem');");
                        SelectElement dropdownAltBirim = new SelectElement(dropdownAltBirimElement);
                        dropdownAltBirim.SelectByText((string)cmbAltBirim.Invoke(() => cmbAltBirim.Text), false);


                        IWebElement dropdownFormDurumuElement = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return document.getElementById('filter_formstatus');");
                        SelectElement dropdownFormDurumu = new SelectElement(dropdownFormDurumuElement);
                        dropdownFormDurumu.SelectByText((string)cbFormStatus.Invoke(() => cbFormStatus.Text), false);


                        IWebElement searchButton = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return document.getElementById('btnFillGrid');");
                        // Clicking this button applies the filters; the grid is read after the
                        // 2-second wait at the top of the page loop.
                        searchButton.Click();


                        // One pass per grid page: wait, collect the matching control ids, download
                        // and file them, then move to the next page or stop.
                        while (hasNextPage)
                        {
                            // Cancellation is checked here once per page and once per control id
                            // below. Delays, clicks and downloads already under way are not
                            // interrupted.
                            token.ThrowIfCancellationRequested();

                            await Task.Delay(2000); // Sayfanın yüklenmesini bekleyin

                           
                            // Every report link on the visible page; ExecuteScript returns a node
                            // list as a read-only collection of web elements.
                            var reportButtons = (IReadOnlyCollection<IWebElement>)((IJavaScriptExecutor)driver).ExecuteScript("return document.querySelectorAll('a[title=\"Rapor\"]');");
                            foreach (var reportButton in reportButtons)
                            {
                                // Cells are addressed by position: column 4 holds the QR code, 5
                                // the form name, 9 the sub-unit and 15 the control id. A change in
                                // the grid's column order would shift every value read here.
                                var row = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].closest('tr');", reportButton);
                                var formName = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].querySelector('td:nth-child(5)').innerText;", row);


                                // This is the selectedForms field, not the local list in
                                // btnSearch_Click. The UI thread changes it, so it is read there
                                // through Invoke. A row is kept only when its column-5 text
                                // equals a checked form name character for character.
                                if ((bool)clbForm.Invoke(() => selectedForms.Contains(formName)))
                                {
                                    var KontrolIdSeriNo = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].querySelector('td:nth-child(15)').innerText;", row);
                                    lock (KontrolIdList) { KontrolIdList.Add(KontrolIdSeriNo); }
                                }

                            }

                           
                            // Retries the whole per-id loop up to 3 times, 2 seconds apart, when
                            // an element goes stale or is missing. A retry starts again at the
                            // first id in KontrolIdList, and a fourth failure reaches the outer
                            // catch and ends this form.
                            var policy = Policy
                                .Handle<StaleElementReferenceException>()
                                .Or<NoSuchElementException>()
                                .WaitAndRetryAsync(
                                    3,
                                    retryAttempt => TimeSpan.FromSeconds(2),
                                    (exception, timeSpan, retryCount, context) =>
                                    {
                                        LogMessage($"Stale element hatası: {exception.Message}. {retryCount}. kez yeniden deneniyor.");
                                    });

                            await policy.ExecuteAsync(async () =>
                            {
                                foreach (var KontrolId in KontrolIdList)
                                {
                                    token.ThrowIfCancellationRequested();

                                    // Finds the link again by its control id rather than by
                                    // position. The reportButtons elements come from this page's
                                    // scan, so a reload can make them stale, which is what the
                                    // retry policy handles.
                                    var reportButton = reportButtons.FirstOrDefault(rb =>
                                    {
                                        var valueToCheck = ((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].closest('tr').querySelector('td:nth-child(15)').innerText;", rb);
                                        return valueToCheck is string stringValue && stringValue == KontrolId;
                                    });

                                    var row = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].closest('tr');", reportButton);
                                    // Each cell value goes through NormalizeFileName, so the
                                    // comparisons below see "Elektrik Tesisat Genel Kontrolü" as
                                    // "ELEKTRIK TESISAT GENEL KONTROLU".
                                    string altBirim = NormalizeFileName((string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].querySelector('td:nth-child(9)').innerText;", row));
                                    string qrCode = NormalizeFileName((string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].querySelector('td:nth-child(4)').innerText;", row));
                                    string form = NormalizeFileName((string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].querySelector('td:nth-child(5)').innerText;", row));




                                    // The click should start a download into downloadPath. Nothing
                                    // ties the file found below to this click except that it is
                                    // the newest file there.
                                    reportButton.Click();
                                    await Task.Delay(2000);

                                    var directoryInfo = new DirectoryInfo(downloadPath);
                                    FileInfo latestFile = null;
                                    int retryCount = 0;
                                    int maxRetry = 10;
                                    bool fileReady = false;

                                    // Polls up to 10 times with 2 seconds between failed checks,
                                    // so about 2 + 20 seconds at worst. A file counts as ready
                                    // when the newest file is not a .crdownload partial and can be
                                    // opened with FileShare.None.
                                    while (retryCount < maxRetry)
                                    {
                                        // Newest by last write time across every file in the
                                        // folder, PDF or not.
                                        latestFile = directoryInfo.GetFiles()
                                            .OrderByDescending(f => f.LastWriteTime)
                                            .FirstOrDefault();

                                        if (latestFile != null && !latestFile.FullName.EndsWith(".crdownload"))
                                        {
                                            try
                                            {
                                                // Dosya işlenip işlenmediğini kontrol edin
                                                using (latestFile.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                                                {
                                                    // The open succeeds only when no other handle to the
                                                    // file exists; the stream is closed right away,
                                                    // since it serves only as that test.
                                                    fileReady = true;
                                                    break;
                                                }
                                            }
                                            catch (IOException)
                                            {
                                                retryCount++;
                                                LogMessage($"Dosya başka bir işlem tarafından kullanılıyor, bekleniyor...");
                                                await Task.Delay(2000); // Yeniden denemeden önce 2 saniye bekleyin
                                            }
                                        }
                                        else
                                        {
                                            retryCount++;
                                            LogMessage($"Dosya henüz indirilmiyor veya tam indirilemedi, bekleniyor...");
                                            await Task.Delay(2000); // Yeniden denemeden önce 2 saniye bekleyin
                                        }
                                    }

                                    // fileReady stays false when all 10 polls failed; the report
                                    // is then skipped with a log line, and its id is not tried
                                    // again.
                                    if (fileReady && latestFile != null)
                                    {
                                        try
                                        {
                                            // A missing QR code, form name or sub-unit would give
                                            // a malformed name. The report is then left in
                                            // downloadPath under its downloaded name, and the loop
                                            // moves on to the next id.
                                            if (string.IsNullOrEmpty(form) || string.IsNullOrEmpty(qrCode) || string.IsNullOrEmpty(altBirim))
                                            {
                                                LogMessage($"Dosya adında eksik bilgi var: form='{form}', qrCode='{qrCode}', altBirim='{altBirim}'");
                                                continue;
                                            }
                                            // Container reports are first renamed in place to
                                            // "{form}-{section}-{QR}-{id}", such as "KONTEYNER
                                            // ELEKTRIK KONTROL FORMU-A BLOK-Q12-345". They are
                                            // then filed under targetPath\<folder>\Konteyner
                                            // Raporlari\<sub-unit>\<section>\<container status>,
                                            // with the status read from the renamed file.
                                            if (form == "KONTEYNER ELEKTRIK KONTROL FORMU")
                                            {
                                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(latestFile.FullName);
                                                string newFileName = $"{form}-{ekipmanBolumu}-{qrCode}-{KontrolId}";

                                                MoveFileWithNumbering(latestFile.FullName, downloadPath, newFileName);

                                                // Konteyner Durumu için yeni klasör ve dosya taşıma işlemi
                                                string containerStatus = ExtractContainerStatusFromPdf(Path.Combine(downloadPath, newFileName + ".pdf"));
                                                // Path.Combine with several parts omits empty ones,
                                                // so an empty section or status lands the file one
                                                // folder higher instead of failing.
                                                string containerStatusFolderPath = Path.Combine(targetPath, selectedForm, "Konteyner Raporlari", altBirim,ekipmanBolumu, containerStatus);
                                                LogMessage($"Konteyner Durumu klasörü oluşturuluyor: {containerStatusFolderPath}");
                                                Directory.CreateDirectory(containerStatusFolderPath);
                                                MoveFileWithNumbering(Path.Combine(downloadPath, newFileName + ".pdf"), containerStatusFolderPath, newFileName);
                                            }
                                            else if (form == "ELEKTRIK TESISAT GENEL KONTROLU")
                                            {
                                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(latestFile.FullName);
                                                string newFileName = $"( {form} )-{ekipmanBolumu}-{qrCode}-{KontrolId}";
                                                MoveFileWithNumbering(latestFile.FullName, downloadPath, newFileName);

                                                string formFolderPath = Path.Combine(targetPath, selectedForm);
                                                Directory.CreateDirectory(formFolderPath);

                                                string altBirimFolderPath = Path.Combine(formFolderPath, altBirim);
                                                Directory.CreateDirectory(altBirimFolderPath);

                                                string ekipmanBolumuFolderPath = Path.Combine(altBirimFolderPath, ekipmanBolumu);
                                                Directory.CreateDirectory(ekipmanBolumuFolderPath);

                                                MoveFileWithNumbering(Path.Combine(downloadPath, newFileName + ".pdf"), ekipmanBolumuFolderPath, newFileName);
                                            }
                                            else if (form == "TOPRAKLAMA TESISATI")
                                            {
                                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(latestFile.FullName);
                                                string newFileName = $"( {form} )-{ekipmanBolumu}-{qrCode}-{KontrolId}";
                                                MoveFileWithNumbering(latestFile.FullName, downloadPath, newFileName);

                                                string formFolderPath = Path.Combine(targetPath, selectedForm);
                                                Directory.CreateDirectory(formFolderPath);

                                                string altBirimFolderPath = Path.Combine(formFolderPath, altBirim);
                                                Directory.CreateDirectory(altBirimFolderPath);

                                                string ekipmanBolumuFolderPath = Path.Combine(altBirimFolderPath, ekipmanBolumu);
                                                Directory.CreateDirectory(ekipmanBolumuFolderPath);

                                                MoveFileWithNumbering(Path.Combine(downloadPath, newFileName + ".pdf"), ekipmanBolumuFolderPath, newFileName);
                                            }
                                            else if (form == "YILDIRIMDAN KORUNMA TESISATI")
                                            {
                                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(latestFile.FullName);
                                                string newFileName = $"( {form} )-{ekipmanBolumu}-{qrCode}-{KontrolId}";
                                                MoveFileWithNumbering(latestFile.FullName, downloadPath, newFileName);

                                                string formFolderPath = Path.Combine(targetPath, selectedForm);
                                                Directory.CreateDirectory(formFolderPath);

                                                string altBirimFolderPath = Path.Combine(formFolderPath, altBirim);
                                                Directory.CreateDirectory(altBirimFolderPath);

                                                string ekipmanBolumuFolderPath = Path.Combine(altBirimFolderPath, ekipmanBolumu);
                                                Directory.CreateDirectory(ekipmanBolumuFolderPath);

                                                MoveFileWithNumbering(Path.Combine(downloadPath, newFileName + ".pdf"), ekipmanBolumuFolderPath, newFileName);
                                            }
                                            else
                                            {
                                                // Any other form puts the panel name from the PDF
                                                // first: "{panel}-{form}-{QR}-{sub-unit}-{id}". When
                                                // no panel name is found the name starts with "-".
                                                // The section is read afterwards from the renamed
                                                // file and is used only for the folder level.
                                                string panoAdi = ExtractPanoAdiFromPdf(latestFile.FullName);
                                                panoAdi = string.IsNullOrEmpty(panoAdi) ? "" : panoAdi;
                                                string newFileName = $"{panoAdi}-{form}-{qrCode}-{altBirim}-{KontrolId}";
                                                MoveFileWithNumbering(latestFile.FullName, downloadPath, newFileName);

                                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(Path.Combine(downloadPath, newFileName + ".pdf"));

                                                string formFolderPath = Path.Combine(targetPath, selectedForm);
                                                Directory.CreateDirectory(formFolderPath);

                                                string altBirimFolderPath = Path.Combine(formFolderPath, altBirim);
                                                Directory.CreateDirectory(altBirimFolderPath);

                                                string ekipmanBolumuFolderPath = Path.Combine(altBirimFolderPath, ekipmanBolumu);
                                                Directory.CreateDirectory(ekipmanBolumuFolderPath);

                                                MoveFileWithNumbering(Path.Combine(downloadPath, newFileName + ".pdf"), ekipmanBolumuFolderPath, newFileName);
                                                // Only this branch sweeps downloadPath afterwards.
                                                // HandleUnmovedFiles files any PDFs still there
                                                // under the current row's sub-unit and control id.
                                                await HandleUnmovedFiles(downloadPath, targetPath, selectedForm, altBirim, KontrolId);
                                            }


                                        }
                                        catch (Exception ex)
                                        {
                                            // Rename or move errors are logged with the downloaded
                                            // file's path, and the loop goes on with the next id.
                                            LogMessage($"Dosya taşınırken hata oluştu: {ex.Message} - {latestFile.FullName}");
                                        }
                                    }
                                    else
                                    {
                                        LogMessage($"PDF dosyası indirilmedi.");
                                        await Task.Delay(2000);
                                    }

                                    latestFile = null;
                                }
                            });



                            // A next page exists only while the next item is not marked disabled.
                            // After the click, the active page number is polled every 500 ms, up
                            // to 10 times (about 5 seconds). If it never changes, paging stops as
                            // if this were the last page.
                            try
                            {
                                bool hasNextPageButton = (bool)((IJavaScriptExecutor)driver).ExecuteScript("return document.querySelector('li#listGrid_next:not(.disabled) > a') != null;");
                                if (hasNextPageButton)
                                {
                                    string currentPageNumber = (string)((IJavaScriptExecutor)driver).ExecuteScript("return document.querySelector('li.paginate_button.active a').innerText;");
                                    IWebElement nextPageButton = (IWebElement)((IJavaScriptExecutor)driver).ExecuteScript("return document.querySelector('li#listGrid_next:not(.disabled) > a');");
                                    nextPageButton.Click();

                                    // The polling runs on another pool thread so Thread.Sleep does
                                    // not hold this one. This method awaits it, so the driver is
                                    // still used by only one thread at a time.
                                    bool isPageChanged = await Task.Run(() =>
                                    {
                                        for (int i = 0; i < 10; i++) // Maksimum 10 kontrol denemesi
                                        {
                                            System.Threading.Thread.Sleep(500);
                                            string newPageNumber = (string)((IJavaScriptExecutor)driver).ExecuteScript("return document.querySelector('li.paginate_button.active a').innerText;");
                                            if (newPageNumber != currentPageNumber)
                                            {
                                                return true;
                                            }
                                        }
                                        return false;
                                    });

                                    if (!isPageChanged)
                                    {
                                        hasNextPage = false;
                                    }
                                }
                                else
                                {
                                    hasNextPage = false;
                                }
                            }
                            catch (NoSuchElementException)
                            {
                                // A missing pagination element ends paging instead of failing the
                                // form.
                                hasNextPage = false;
                            }

                            // Emptied after every page, the last one included, so one page's ids
                            // never mix with the next page's.
                            KontrolIdList.Clear();
                        }

                        // Reached when paging stops normally; btnSearch_Click logs its own line
                        // once the last form is done.
                        LogMessage("Tüm işlemler tamamlandı.");
                    }
                    catch (Exception ex)
                    {
                        // Catches everything after the driver is created,
                        // OperationCanceledException from the token checks included. Durdur
                        // therefore ends this form here with a "Hata:" line, and the method
                        // returns normally.
                        LogMessage("Hata: " + ex.Message);
                    }
                }
                finally
                {
                    driver.Dispose(); // WebDriver'ı düzgün bir şekilde sonlandır
                }
            }
        }

        /// <summary>
        /// Sweeps every *.pdf left in downloadPath and files each one, appending the given control
        /// id to its name. The branch is chosen by selectedForm, which the caller passes as the
        /// normalized folder name from cbKlasorAdi, not the row's form. Unlike
        /// MoveFileWithNumbering, an existing file with the same name is deleted and replaced. Each
        /// file's errors are caught and logged inside the loop, so one bad file does not stop the
        /// rest.
        /// </summary>
        private async Task HandleUnmovedFiles(string downloadPath, string targetPath, string selectedForm, string altBirim, string KontrolId)
        {
            var directoryInfo = new DirectoryInfo(downloadPath);
            // The list is taken once; a retry of the policy below walks the same snapshot again.
            var unmovedFiles = directoryInfo.GetFiles("*.pdf");

            // Up to 3 retries with exponential waits: Math.Pow(2, n) gives 2, 4 and 8 seconds for
            // attempts 1 to 3.
            var policy = Policy
                .Handle<Exception>()
                .WaitAndRetryAsync(
                    3,
                    retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)),
                    (exception, timeSpan, retryCount, context) =>
                    {
                        LogMessage($"Hata: {exception.Message}. {retryCount}. kez yeniden deneniyor.");
                    });


            await policy.ExecuteAsync(async () =>
            {
                foreach (var file in unmovedFiles)
                {
                    try
                    {
                        FileInfo currentFile = file;
                        if (currentFile.Extension == ".crdownload")
                        {
                            // Dosya hala indiriliyorsa, bitmesini bekleyin
                            LogMessage("Dosya hala indiriliyor: " + currentFile.FullName + ". Tamamlanmasını bekliyorum.");

                            // Strips the partial-download suffix and waits for the finished file:
                            // 10 checks, 2 seconds apart, about 20 seconds in all.
                            string completedFilePath = currentFile.FullName.Replace(".crdownload", "");
                            int retryCount = 0;
                            int maxRetry = 10;
                            bool fileReady = false;

                            while (retryCount < maxRetry)
                            {
                                if (File.Exists(completedFilePath))
                                {
                                    LogMessage("Dosya indirildi ve işleme hazır: " + completedFilePath);
                                    currentFile = new FileInfo(completedFilePath);
                                    fileReady = true;
                                    break;
                                }
                                else
                                {
                                    retryCount++;
                                    LogMessage($"Dosya henüz tamamlanmamış: {currentFile.FullName}. Yeniden deneme {retryCount}/{maxRetry}");
                                    // Thread.Sleep blocks the pool thread this runs on; the UI
                                    // thread is not affected.
                                    Thread.Sleep(2000); // 2 saniye bekleyin
                                }
                            }

                            if (!fileReady)
                            {
                                LogMessage("Dosya tamamlanmadı veya erişilemiyor: " + currentFile.FullName + ". İşleme devam edilemiyor.");
                                continue; // Bu dosyayı işleme
                            }
                        }

                        // Dosyanın erişilebilir olduğundan emin olun
                        int retryFileAccessCount = 0;
                        int maxFileAccessRetry = 5;
                        bool fileAccessReady = false;

                        // Up to 5 exclusive opens, 2 seconds apart (about 10 seconds), so the file
                        // is moved only when no other process holds it.
                        while (retryFileAccessCount < maxFileAccessRetry)
                        {
                            try
                            {
                                using (FileStream stream = File.Open(currentFile.FullName, FileMode.Open, FileAccess.Read, FileShare.None))
                                {
                                    fileAccessReady = true;
                                    break;
                                }
                            }
                            catch (IOException)
                            {
                                retryFileAccessCount++;
                                LogMessage($"Dosya şu anda kullanılıyor: {currentFile.FullName}. Yeniden deneme {retryFileAccessCount}/{maxFileAccessRetry}");
                                Thread.Sleep(2000); // 2 saniye bekleyin
                            }
                        }

                        if (!fileAccessReady)
                        {
                            LogMessage("Dosya hala kullanılıyor ve işlenemedi: " + currentFile.FullName + ". İşleme devam ediliyor.");
                            continue; // Bu dosyayı işleme
                        }

                        LogMessage("Dosya işlenmeye başlandı: " + currentFile.FullName);

                        string newFileName = string.Empty;
                        string newFilePath = string.Empty;

                        // Container branch: the file becomes "<old name>-<id>.pdf" and is filed
                        // under targetPath\<folder>\Konteyner Raporlari\<section>\<status>. There
                        // is no sub-unit level here, unlike the container path in
                        // SearchAndDownloadPdfAsync.
                        if (selectedForm == "KONTEYNER ELEKTRIK KONTROL FORMU")
                        {
                            try
                            {
                                // For example "RAPOR.pdf" with id 345 becomes "RAPOR-345.pdf" in
                                // downloadPath before the move into the folder tree.
                                newFileName = Path.GetFileNameWithoutExtension(currentFile.Name) + "-" + KontrolId + ".pdf";
                                newFilePath = Path.Combine(downloadPath, newFileName);
                                LogMessage("Yeni dosya adı belirlendi: " + newFileName);

                                // Eğer yeni dosya adı zaten varsa, eskisini sil
                                if (File.Exists(newFilePath))
                                {
                                    // File.Move does not overwrite, so the older file of that name
                                    // is deleted first and is lost.
                                    LogMessage("Eski dosya siliniyor: " + newFilePath);
                                    File.Delete(newFilePath);
                                }

                                LogMessage("Dosya taşınıyor: " + currentFile.FullName + " -> " + newFilePath);
                                File.Move(currentFile.FullName, newFilePath);
                                LogMessage("Dosya başarıyla taşındı: " + currentFile.FullName + " -> " + newFilePath);

                                // Ekipmanın Bölümü değerini PDF'un içinden alın
                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(newFilePath);
                                LogMessage("Ekipman Bölümü PDF'den çıkarıldı: " + ekipmanBolumu);

                                // Konteyner Durumu değerini PDF'un içinden alın
                                string containerStatus = ExtractContainerStatusFromPdf(newFilePath);
                                LogMessage("Konteyner Durumu PDF'den çıkarıldı: " + containerStatus);

                                // "Konteyner Raporlari" klasörü içinde Ekipmanın Bölümü ve Konteyner Durumu alt klasörlerini kullanın
                                string containerStatusFolderPath = Path.Combine(targetPath, selectedForm, "Konteyner Raporlari", ekipmanBolumu, containerStatus);
                                LogMessage("Hedef dizin oluşturuluyor: " + containerStatusFolderPath);
                                Directory.CreateDirectory(containerStatusFolderPath);

                                // Dosyayı yeni klasöre taşı
                                string targetFilePath = Path.Combine(containerStatusFolderPath, newFileName);

                                // Eğer dosya zaten varsa, eskisini sil
                                if (File.Exists(targetFilePath))
                                {
                                    LogMessage("Eski dosya hedef dizinde siliniyor: " + targetFilePath);
                                    File.Delete(targetFilePath);
                                }

                                LogMessage("Dosya hedef dizine taşınıyor: " + newFilePath + " -> " + targetFilePath);
                                File.Move(newFilePath, targetFilePath);
                                LogMessage("Eksik Konteyner dosyası başarıyla taşındı: " + targetFilePath);
                            }
                            catch (Exception ex)
                            {
                                LogMessage("KONTEYNER ELEKTRIK KONTROL FORMU işlemi sırasında hata: " + ex.Message);
                            }
                        }
                        else if (selectedForm == "ELEKTRIK TESISAT GENEL KONTROLU")
                        {
                            try
                            {
                                // Named installation forms wrap the old name in parentheses:
                                // "ABC.pdf" with id 345 becomes "( ABC )-345.pdf".
                                newFileName = $"( {Path.GetFileNameWithoutExtension(currentFile.Name)} )-{KontrolId}.pdf";
                                newFilePath = Path.Combine(downloadPath, newFileName);
                                LogMessage("Yeni dosya adı belirlendi: " + newFileName);

                                // Eğer yeni dosya adı zaten varsa, eskisini sil
                                if (File.Exists(newFilePath))
                                {
                                    LogMessage("Eski dosya siliniyor: " + newFilePath);
                                    File.Delete(newFilePath);
                                }

                                LogMessage("Dosya taşınıyor: " + currentFile.FullName + " -> " + newFilePath);
                                File.Move(currentFile.FullName, newFilePath);
                                LogMessage("Dosya başarıyla taşındı: " + currentFile.FullName + " -> " + newFilePath);

                                // Ekipmanın Bölümü değerini PDF'un içinden alın
                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(newFilePath);
                                LogMessage("Ekipman Bölümü PDF'den çıkarıldı: " + ekipmanBolumu);

                                // Hedef dizinin varlığını kontrol edin ve oluşturun
                                string formFolderPath = Path.Combine(targetPath, selectedForm);
                                LogMessage("Form dizini oluşturuluyor: " + formFolderPath);
                                Directory.CreateDirectory(formFolderPath);

                                // Alt birim klasörünü oluşturun
                                string altBirimFolderPath = Path.Combine(formFolderPath, altBirim);
                                LogMessage("Alt birim dizini oluşturuluyor: " + altBirimFolderPath);
                                Directory.CreateDirectory(altBirimFolderPath);

                                // Ekipman bölümü klasörünü oluşturun
                                string ekipmanBolumuFolderPath = Path.Combine(altBirimFolderPath, ekipmanBolumu);
                                LogMessage("Ekipman Bölümü dizini oluşturuluyor: " + ekipmanBolumuFolderPath);
                                Directory.CreateDirectory(ekipmanBolumuFolderPath);

                                // Dosyayı yeni klasöre taşı
                                string targetFilePath = Path.Combine(ekipmanBolumuFolderPath, newFileName);

                                // Eğer dosya zaten varsa, eskisini sil
                                if (File.Exists(targetFilePath))
                                {
                                    LogMessage("Eski dosya hedef dizinde siliniyor: " + targetFilePath);
                                    File.Delete(targetFilePath);
                                }

                                LogMessage("Dosya hedef dizine taşınıyor: " + newFilePath + " -> " + targetFilePath);
                                File.Move(newFilePath, targetFilePath);
                                LogMessage("Eksik dosya başarıyla taşındı: " + targetFilePath);
                            }
                            catch (Exception ex)
                            {
                                LogMessage("ELEKTRIK TESISAT GENEL KONTROLU işlemi sırasında hata: " + ex.Message);
                            }
                        }
                        else if (selectedForm == "TOPRAKLAMA TESISATI")
                        {
                            try
                            {
                                // Same renaming and folder steps as the branch above, for the
                                // grounding form name.
                                newFileName = $"( {Path.GetFileNameWithoutExtension(currentFile.Name)} )-{KontrolId}.pdf";
                                newFilePath = Path.Combine(downloadPath, newFileName);
                                LogMessage("Yeni dosya adı belirlendi: " + newFileName);

                                // Eğer yeni dosya adı zaten varsa, eskisini sil
                                if (File.Exists(newFilePath))
                                {
                                    LogMessage("Eski dosya siliniyor: " + newFilePath);
                                    File.Delete(newFilePath);
                                }

                                LogMessage("Dosya taşınıyor: " + currentFile.FullName + " -> " + newFilePath);
                                File.Move(currentFile.FullName, newFilePath);
                                LogMessage("Dosya başarıyla taşındı: " + currentFile.FullName + " -> " + newFilePath);
                                // Ekipmanın Bölümü değerini PDF'un içinden alın
                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(newFilePath);
                                LogMessage("Ekipman Bölümü PDF'den çıkarıldı: " + ekipmanBolumu);

                                // Hedef dizinin varlığını kontrol edin ve oluşturun
                                string formFolderPath = Path.Combine(targetPath, selectedForm);
                                LogMessage("Form dizini oluşturuluyor: " + formFolderPath);
                                Directory.CreateDirectory(formFolderPath);

                                // Alt birim klasörünü oluşturun
                                string altBirimFolderPath = Path.Combine(formFolderPath, altBirim);
                                LogMessage("Alt birim dizini oluşturuluyor: " + altBirimFolderPath);
                                Directory.CreateDirectory(altBirimFolderPath);

                                // Ekipman bölümü klasörünü oluşturun
                                string ekipmanBolumuFolderPath = Path.Combine(altBirimFolderPath, ekipmanBolumu);
                                LogMessage("Ekipman Bölümü dizini oluşturuluyor: " + ekipmanBolumuFolderPath);
                                Directory.CreateDirectory(ekipmanBolumuFolderPath);

                                // Dosyayı yeni klasöre taşı
                                string targetFilePath = Path.Combine(ekipmanBolumuFolderPath, newFileName);

                                // Eğer dosya zaten varsa, eskisini sil
                                if (File.Exists(targetFilePath))
                                {
                                    LogMessage("Eski dosya hedef dizinde siliniyor: " + targetFilePath);
                                    File.Delete(targetFilePath);
                                }

                                LogMessage("Dosya hedef dizine taşınıyor: " + newFilePath + " -> " + targetFilePath);
                                File.Move(newFilePath, targetFilePath);
                                LogMessage("Eksik dosya başarıyla taşındı: " + targetFilePath);
                            }
                            catch (Exception ex)
                            {
                                LogMessage("TOPRAKLAMA TESISATI işlemi sırasında hata: " + ex.Message);
                            }
                        }
                        else if (selectedForm == "YILDIRIMDAN KORUNMA TESISATI")
                        {
                            try
                            {
                                // Same renaming and folder steps again, for the
                                // lightning-protection form name.
                                newFileName = $"( {Path.GetFileNameWithoutExtension(currentFile.Name)} )-{KontrolId}.pdf";
                                newFilePath = Path.Combine(downloadPath, newFileName);
                                LogMessage("Yeni dosya adı belirlendi: " + newFileName);

                                // Eğer yeni dosya adı zaten varsa, eskisini sil
                                if (File.Exists(newFilePath))
                                {
                                    LogMessage("Eski dosya siliniyor: " + newFilePath);
                                    File.Delete(newFilePath);
                                }

                                LogMessage("Dosya taşınıyor: " + currentFile.FullName + " -> " + newFilePath);
                                File.Move(currentFile.FullName, newFilePath);
                                LogMessage("Dosya başarıyla taşındı: " + currentFile.FullName + " -> " + newFilePath);

                                // Ekipmanın Bölümü değerini PDF'un içinden alın
                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(newFilePath);
                                LogMessage("Ekipman Bölümü PDF'den çıkarıldı: " + ekipmanBolumu);

                                // Hedef dizinin varlığını kontrol edin ve oluşturun
                                string formFolderPath = Path.Combine(targetPath, selectedForm);
                                LogMessage("Form dizini oluşturuluyor: " + formFolderPath);
                                Directory.CreateDirectory(formFolderPath);

                                // Alt birim klasörünü oluşturun
                                string altBirimFolderPath = Path.Combine(formFolderPath, altBirim);
                                LogMessage("Alt birim dizini oluşturuluyor: " + altBirimFolderPath);
                                Directory.CreateDirectory(altBirimFolderPath);

                                // Ekipman bölümü klasörünü oluşturun
                                string ekipmanBolumuFolderPath = Path.Combine(altBirimFolderPath, ekipmanBolumu);
                                LogMessage("Ekipman Bölümü dizini oluşturuluyor: " + ekipmanBolumuFolderPath);
                                Directory.CreateDirectory(ekipmanBolumuFolderPath);

                                // Dosyayı yeni klasöre taşı
                                string targetFilePath = Path.Combine(ekipmanBolumuFolderPath, newFileName);

                                // Eğer dosya zaten varsa, eskisini sil
                                if (File.Exists(targetFilePath))
                                {
                                    LogMessage("Eski dosya hedef dizinde siliniyor: " + targetFilePath);
                                    File.Delete(targetFilePath);
                                }

                                LogMessage("Dosya hedef dizine taşınıyor: " + newFilePath + " -> " + targetFilePath);
                                File.Move(newFilePath, targetFilePath);
                                LogMessage("Eksik dosya başarıyla taşındı: " + targetFilePath);
                            }
                            catch (Exception ex)
                            {
                                LogMessage("YILDIRIMDAN KORUNMA TESISATI işlemi sırasında hata: " + ex.Message);
                            }
                        }
                        else
                        {
                            try
                            {
                                // The default branch reads the panel name before moving, giving
                                // "{panel}-{old name}-{id}.pdf". Panel "ANA PANO", file "ABC.pdf"
                                // and id 345 give "ANA PANO-ABC-345.pdf", and an empty panel name
                                // leaves a leading "-".
                                string panoAdi = ExtractPanoAdiFromPdf(currentFile.FullName);
                                LogMessage("Pano Adı PDF'den çıkarıldı: " + panoAdi);

                                panoAdi = string.IsNullOrEmpty(panoAdi) ? "" : panoAdi;
                                newFileName = $"{panoAdi}-{Path.GetFileNameWithoutExtension(currentFile.Name)}-{KontrolId}.pdf";
                                newFilePath = Path.Combine(downloadPath, newFileName);
                                LogMessage("Yeni dosya adı belirlendi: " + newFileName);

                                // Eğer yeni dosya adı zaten varsa, eskisini sil
                                if (File.Exists(newFilePath))
                                {
                                    LogMessage("Eski dosya siliniyor: " + newFilePath);
                                    File.Delete(newFilePath);
                                }

                                LogMessage("Dosya taşınıyor: " + currentFile.FullName + " -> " + newFilePath);
                                File.Move(currentFile.FullName, newFilePath);
                                LogMessage("Dosya başarıyla taşındı: " + currentFile.FullName + " -> " + newFilePath);

                                // Ekipmanın Bölümü değerini PDF'un içinden alın
                                string ekipmanBolumu = ExtractEkipmanBolumuFromPdf(newFilePath);
                                LogMessage("Ekipman Bölümü PDF'den çıkarıldı: " + ekipmanBolumu);

                                // Hedef dizinin varlığını kontrol edin ve oluşturun
                                string formFolderPath = Path.Combine(targetPath, selectedForm);
                                LogMessage("Form dizini oluşturuluyor: " + formFolderPath);
                                Directory.CreateDirectory(formFolderPath);

                                // Alt birim klasörünü oluşturun
                                string altBirimFolderPath = Path.Combine(formFolderPath, altBirim);
                                LogMessage("Alt birim dizini oluşturuluyor: " + altBirimFolderPath);
                                Directory.CreateDirectory(altBirimFolderPath);

                                // Ekipman bölümü klasörünü oluşturun
                                string ekipmanBolumuFolderPath = Path.Combine(altBirimFolderPath, ekipmanBolumu);
                                LogMessage("Ekipman Bölümü dizini oluşturuluyor: " + ekipmanBolumuFolderPath);
                                Directory.CreateDirectory(ekipmanBolumuFolderPath);

                                // Dosyayı yeni klasöre taşı
                                string targetFilePath = Path.Combine(ekipmanBolumuFolderPath, newFileName);

                                // Eğer dosya zaten varsa, eskisini sil
                                if (File.Exists(targetFilePath))
                                {
                                    LogMessage("Eski dosya hedef dizinde siliniyor: " + targetFilePath);
                                    File.Delete(targetFilePath);
                                }

                                LogMessage("Dosya hedef dizine taşınıyor: " + newFilePath + " -> " + targetFilePath);
                                File.Move(newFilePath, targetFilePath);
                                LogMessage("Eksik dosya başarıyla taşındı: " + targetFilePath);
                            }
                            catch (Exception ex)
                            {
                                LogMessage("Diğer form işlemi sırasında hata: " + ex.Message);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches failures in the wait and lock checks above; each branch catches
                        // its own rename and move errors.
                        LogMessage("Dosya işlenirken genel bir hata oluştu: " + ex.Message);
                    }

                    // Short pause between files.
                    await Task.Delay(500);
                }
            });
        }




        /// <summary>
        /// Finds the first page containing "Pano Adı" (ignoring case) and takes the text after the
        /// label, up to the earliest stop phrase after it or the end of the page. "Pano Adı ANA
        /// PANO 1 Hava Durumu Güneşli" yields "ANA PANO 1". The result is empty when no page has
        /// the label or the PDF cannot be read; errors are logged, not thrown.
        /// </summary>
        private string ExtractPanoAdiFromPdf(string pdfFilePath)
        {
            string panoAdi = string.Empty;

            try
            {
                using (PdfReader pdfReader = new PdfReader(pdfFilePath))
                {
                    int totalPages = pdfReader.NumberOfPages;

                    for (int page = 1; page <= totalPages; page++)
                    {
                        // A new strategy for each page, since a strategy accumulates text and a
                        // reused one would carry earlier pages into later results.
                        SimpleTextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                        string text = PdfTextExtractor.GetTextFromPage(pdfReader, page, strategy);

                        int panoAdiIndex = text.IndexOf("Pano Adı", StringComparison.OrdinalIgnoreCase);
                        if (panoAdiIndex != -1)
                        {
                            // The value starts right after the label's characters, so a colon
                            // behind the label stays in it until NormalizeFileName removes
                            // characters not allowed in file names.
                            panoAdiIndex += "Pano Adı".Length;

                            // Matched as substrings, ignoring case, so a short entry such as
                            // "Kuru" also ends the name at a word like "Kurulum".
                            string[] stopWords = { "Hava Durumu", "Yapı Cinsi", "Topraklama Sistem Tipi", "RAPOR BİLGİLERİ", "Elektriksel ayırma durumu", "Topraklanmış potansiyel dengeleme sistemi durumu", "Beslemenin otomatik kesilmesi", "Koruma sınıfı II olan donanım kullanarak", "uygun", "ile koruma", "Toprak Durumu", "Nemli", "Kuru", "Islak" };
                            int endIndex = text.Length;

                            foreach (var stopWord in stopWords)
                            {
                                int index = text.IndexOf(stopWord, panoAdiIndex, StringComparison.OrdinalIgnoreCase);
                                if (index != -1 && index < endIndex)
                                {
                                    endIndex = index;
                                }
                            }

                            // endIndex starts at the page length, so with no stop phrase the rest
                            // of the page becomes the name.
                            panoAdi = text.Substring(panoAdiIndex, endIndex - panoAdiIndex).Trim();
                            panoAdi = Regex.Replace(panoAdi, @"\s+", " "); // Birden fazla boşluğu tek boşluğa indir
                            panoAdi = NormalizeFileName(panoAdi);
                            // Stops at the first page that has the label; later pages are not
                            // searched.
                            break;
                        }
                    }
                }

                // Runs even when nothing was found, since an empty input passes through unchanged.
                // It cuts again at the stop phrases, this time comparing after both sides are
                // folded to ASCII capitals.
                panoAdi = RemoveUnwantedPhrases(panoAdi);

                if (string.IsNullOrEmpty(panoAdi))
                {
                    LogMessage("Pano Adı bulunamadı: " + pdfFilePath);
                }
                else
                {
                    LogMessage("Pano Adı başarıyla çıkarıldı: " + panoAdi);
                }
            }
            catch (Exception ex)
            {
                LogMessage("PDF dosyası işlenirken hata oluştu: " + ex.Message);
            }

            return panoAdi;
        }




        /// <summary>
        /// Returns the rest of the line after the first "Ekipmanın Bölümü" label, scanning pages in
        /// order. "Ekipmanın Bölümü Kazan Dairesi" followed by a line break yields "KAZAN DAIRESI".
        /// The result is empty on no match or read error, both logged, and it serves as a folder
        /// name and a file-name part.
        /// </summary>
        private string ExtractEkipmanBolumuFromPdf(string pdfFilePath)
        {
            string ekipmanBolumu = string.Empty;

            try
            {
                using (PdfReader pdfReader = new PdfReader(pdfFilePath))
                {
                    int totalPages = pdfReader.NumberOfPages;

                    for (int page = 1; page <= totalPages; page++)
                    {
                        SimpleTextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                        string text = PdfTextExtractor.GetTextFromPage(pdfReader, page, strategy);

                        int ekipmanBolumuIndex = text.IndexOf("Ekipmanın Bölümü", StringComparison.OrdinalIgnoreCase);
                        if (ekipmanBolumuIndex != -1)
                        {
                            ekipmanBolumuIndex += "Ekipmanın Bölümü".Length;

                            // Only the first line after the label is taken; whichever of '\n' or
                            // '\r' comes first ends it.
                            int endIndex = text.IndexOfAny(new char[] { '\n', '\r' }, ekipmanBolumuIndex);

                            if (endIndex == -1)
                            {
                                endIndex = text.Length;
                            }
                            ekipmanBolumu = text.Substring(ekipmanBolumuIndex, endIndex - ekipmanBolumuIndex).Trim();
                            ekipmanBolumu = Regex.Replace(ekipmanBolumu, @"\s+", " "); // Birden fazla boşluğu tek boşluğa indir
                            ekipmanBolumu = NormalizeFileName(ekipmanBolumu);
                            break;
                        }

                    }

                    if (string.IsNullOrEmpty(ekipmanBolumu))
                    {
                        LogMessage("Ekipmanın Bölümü bulunamadı: " + pdfFilePath);
                    }
                    else
                    {
                        LogMessage("Ekipmanın Bölümü başarıyla çıkarıldı: " + ekipmanBolumu);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("PDF dosyası işlenirken hata oluştu: " + ex.Message);
            }

            return ekipmanBolumu;
        }


        /// <summary>
        /// Cuts the input before the earliest occurrence of any stop phrase and returns it in
        /// ASCII-folded capitals. Each cut shortens the string and later phrases are searched in
        /// what remains, so list order does not change the result. "A KURU B UYGUN" is cut to "A
        /// KURU B" by "uygun", then to "A" by "Kuru". This list repeats the one in
        /// ExtractPanoAdiFromPdf, and the two cuts stay in step only while both lists match.
        /// </summary>
        private string RemoveUnwantedPhrases(string input)
        {
            string[] stopWords = { "Hava Durumu", "Yapı Cinsi", "Topraklama Sistem Tipi", "RAPOR BİLGİLERİ", "Elektriksel ayırma durumu", "Topraklanmış potansiyel dengeleme sistemi durumu", "Beslemenin otomatik kesilmesi", "Koruma sınıfı II olan donanım kullanarak", "uygun", "ile koruma", "Toprak Durumu", "Nemli", "Kuru", "Islak" };

            input = input.ToUpperInvariant(); // Daha iyi karşılaştırma için büyük harfe çevirin

            // Türkçe karakterleri sadeleştiriyoruz
            input = input.Replace('İ', 'I')
                .Replace('ı', 'I')
                .Replace('Ç', 'C')
                .Replace('ç', 'C')
                .Replace('Ş', 'S')
                .Replace('ş', 'S')
                .Replace('Ğ', 'G')
                .Replace('ğ', 'G')
                .Replace('Ü', 'U')
                .Replace('ü', 'U')
                .Replace('Ö', 'O')
                .Replace('ö', 'O');
            foreach (var stopWord in stopWords)
            {
                string normalizedStopWord = stopWord.ToUpperInvariant().Replace('İ', 'I')
                    .Replace('ı', 'I')
                    .Replace('Ç', 'C')
                    .Replace('ç', 'C')
                    .Replace('Ş', 'S')
                    .Replace('ş', 'S')
                    .Replace('Ğ', 'G')
                    .Replace('ğ', 'G')
                    .Replace('Ü', 'U')
                    .Replace('ü', 'U')
                    .Replace('Ö', 'O')
                    .Replace('ö', 'O');

                int index = input.IndexOf(normalizedStopWord, StringComparison.OrdinalIgnoreCase);
                if (index != -1)
                {
                    // Trim also drops the space before the phrase: "PANO 1 NEMLI" becomes "PANO
                    // 1".
                    input = input.Substring(0, index).Trim();
                }
            }
            return input;
        }





       
        /// <summary>
        /// Makes a value usable as a file or folder name and comparable with the upper-case ASCII
        /// form names in the code. It folds the twelve Turkish letters to capitals, deletes
        /// characters the platform forbids in file names, then upper-cases. "İç Tesisat" becomes
        /// "IC TESISAT", and "Kazan/Dairesi" becomes "KAZANDAIRESI" because forbidden characters
        /// are removed, not replaced. A null input throws.
        /// </summary>
        private string NormalizeFileName(string fileName)
        {
            fileName = fileName.Replace('ç', 'C').Replace('ğ', 'G').Replace('ı', 'I')
                               .Replace('ö', 'O').Replace('ş', 'S').Replace('ü', 'U')
                               .Replace('Ç', 'C').Replace('Ğ', 'G').Replace('İ', 'I')
                               .Replace('Ö', 'O').Replace('Ş', 'S').Replace('Ü', 'U');

            char[] invalidChars = Path.GetInvalidFileNameChars();
            foreach (char invalidChar in invalidChars)
            {
                fileName = fileName.Replace(invalidChar.ToString(), "");
            }

            return fileName.ToUpperInvariant();
        }



        /// <summary>
        /// Parses key=value lines, splitting at the first '=' only, so "a=b=c" gives key "a" and
        /// value "b=c". Keys and values are trimmed, lines without '=' are skipped, and a repeated
        /// key keeps its last value. The file must exist, since File.ReadAllLines throws otherwise
        /// and nothing here catches it.
        /// </summary>
        private Dictionary<string, string> ReadSettings(string filePath)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            string[] lines = File.ReadAllLines(filePath);
            foreach (string line in lines)
            {
                string[] keyValue = line.Split(new[] { '=' }, 2);
                if (keyValue.Length == 2)
                {
                    settings[keyValue[0].Trim()] = keyValue[1].Trim();
                }
            }
            return settings;
        }

        /// <summary>
        /// A missing key gives an empty string instead of an exception.
        /// </summary>
        private string GetSettingValue(Dictionary<string, string> settings, string key)
        {
            return settings.ContainsKey(key) ? settings[key] : string.Empty;
        }
        /// <summary>
        /// Splits on commas and trims each part, keeping empty parts: "A,,B" gives "A", "" and "B",
        /// and an empty value gives one empty string. A missing key gives an empty list.
        /// </summary>
        private List<string> GetSettingValues(Dictionary<string, string> settings, string key)
        {
            if (settings.ContainsKey(key))
            {
                return settings[key].Split(',').Select(s => s.Trim()).ToList();
            }
            return new List<string>();
        }

        /// <summary>
        /// Callable from any thread: off the UI thread it calls itself again there through Invoke.
        /// Existing items are replaced, not merged.
        /// </summary>
        private void PopulateComboBox(ElroRa.RJControls.RJComboBox comboBox, List<string> items)
        {
            if (comboBox.InvokeRequired)
            {
                comboBox.Invoke(new Action(() => PopulateComboBox(comboBox, items)));
            }
            else
            {
                comboBox.Items.Clear();
                foreach (var item in items)
                {
                    comboBox.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Walks targetDirectory recursively and mirrors its folder structure under newFolderPath.
        /// PDFs whose names contain one of the two installation form names are copied unchanged,
        /// replacing a file of the same name. Every other PDF goes through RenamePdfFile, which
        /// files a copy prefixed with its panel name. Source files stay in place on both paths.
        /// </summary>
        private void ProcessDirectory(string targetDirectory, string newFolderPath)
        {
            LogMessage($"ProcessDirectory - Hedef dizin: {targetDirectory}, Yeni dizin: {newFolderPath}");

            string[] pdfFiles = Directory.GetFiles(targetDirectory, "*.pdf");
            foreach (string pdfFile in pdfFiles)
            {
                string normalizedFilePath = NormalizeFilePath(pdfFile);
                LogMessage($"Dosya işleniyor: {normalizedFilePath}");

                if (FileContainsKeywords(normalizedFilePath, new string[] { "ELEKTRIK TESISAT GENEL KONTROLU", "TOPRAKLAMA TESISATI" }))
                {
                    string newFilePath = Path.Combine(newFolderPath, Path.GetFileName(normalizedFilePath));
                    if (File.Exists(newFilePath))
                    {
                        File.Delete(newFilePath);
                        LogMessage($"Var olan dosya silindi: {newFilePath}");
                    }
                    File.Copy(normalizedFilePath, newFilePath);
                    LogMessage($"Dosya kopyalandı: {newFilePath}");
                }
                else
                {
                    RenamePdfFile(normalizedFilePath, newFolderPath);
                }
            }

            // Subfolders are handled after this level's files, and each mirror folder is created
            // before recursing into it.
            string[] directories = Directory.GetDirectories(targetDirectory);
            foreach (string dir in directories)
            {
                string newSubFolderPath = Path.Combine(newFolderPath, Path.GetFileName(dir));
                Directory.CreateDirectory(newSubFolderPath);
                LogMessage($"Alt dizin işleniyor: {dir}");
                ProcessDirectory(dir, newSubFolderPath);
            }
        }

        /// <summary>
        /// Looks only at the file name without folder or extension, ignoring case, and returns true
        /// at the first keyword found.
        /// </summary>
        private bool FileContainsKeywords(string filePath, string[] keywords)
        {
            string normalizedFileName = Path.GetFileNameWithoutExtension(filePath);
            foreach (var keyword in keywords)
            {
                if (normalizedFileName.Contains(keyword, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the PDF to the temp folder and reads the panel name from that copy. If a name is
        /// found, the copy is moved to newFolderPath as "{panel}-{original name}.pdf", with the
        /// panel part cut to 50 characters by SanitizeFileName. The original is only copied, never
        /// opened by the PDF reader. When no panel name is found, the temp copy stays in the temp
        /// folder and nothing is filed.
        /// </summary>
        private void RenamePdfFile(string filePath, string newFolderPath)
        {
            string tempFilePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(filePath));

            try
            {
                string normalizedFilePath = NormalizeFilePath(filePath);
                string normalizedTempFilePath = NormalizeFilePath(tempFilePath);

                // Waits up to about 5 seconds for the source to be free before it is copied.
                EnsureFileIsNotLocked(normalizedFilePath);
                File.Copy(normalizedFilePath, normalizedTempFilePath, true);

                string panoAdi = ExtractPanoAdiFromPdf(normalizedTempFilePath);
                if (!string.IsNullOrEmpty(panoAdi))
                {
                    string originalFileName = Path.GetFileNameWithoutExtension(filePath);
                    string newFileName = SanitizeFileName(panoAdi) + "-" + originalFileName + ".pdf";
                    string newFilePath = Path.Combine(newFolderPath, newFileName);

                    try
                    {
                        // An existing file with the target name is replaced.
                        if (File.Exists(newFilePath))
                        {
                            File.Delete(newFilePath);
                        }
                        File.Move(normalizedTempFilePath, NormalizeFilePath(newFilePath));
                    }
                    catch (Exception ex)
                    {
                        LogMessage("Dosya taşınamadı: " + ex.Message);
                        return;
                    }

                    // Yeni dosyanın varlığını kontrol et
                    if (File.Exists(newFilePath))
                    {
                        File.Delete(normalizedTempFilePath);
                    }
                    else
                    {
                        LogMessage($"Geçici dosya silinmedi çünkü hedef konuma taşınamadı: {normalizedTempFilePath}");
                    }
                }
                else
                {
                    LogMessage($"Pano adı bulunamadı. Dosya taşınmayacak.");
                }
            }
            catch (IOException ex) when (ex.HResult == -2147024816)
            {
                LogMessage($"Dosya zaten var, atlandı: {tempFilePath}");
                File.Delete(tempFilePath);
            }
            catch (Exception ex)
            {
                LogMessage($"Dosya işleme hatası: {filePath} - {ex.Message}");
            }
        }

        /// <summary>
        /// Tries up to 10 exclusive opens, 500 ms apart (about 5 seconds). It returns true once one
        /// succeeds and false if every attempt hit an IOException. A missing file raises
        /// FileNotFoundException, which is an IOException, so it is retried like a lock and ends in
        /// false.
        /// </summary>
        private bool EnsureFileIsNotLocked(string filePath)
        {
            bool isLocked = true;
            int retryCount = 10;

            while (isLocked && retryCount > 0)
            {
                try
                {
                    using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        stream.Close();
                        isLocked = false;
                    }
                }
                catch (IOException)
                {
                    retryCount--;
                    System.Threading.Thread.Sleep(500);
                }
            }

            return !isLocked;
        }

        /// <summary>
        /// Strips diacritics by decomposing to form D, dropping non-spacing marks and recomposing.
        /// "Ölçüm.pdf" becomes "Olcum.pdf" and "İ" becomes "I", but letters with no decomposition,
        /// such as "ı", stay as they are.
        /// </summary>
        private string NormalizeFilePath(string path)
        {
            string normalized = path.Normalize(NormalizationForm.FormD);
            StringBuilder builder = new StringBuilder();
            foreach (char c in normalized)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    builder.Append(c);
            }
            return builder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Removes forbidden file-name characters and keeps at most the first 50 characters; a
        /// 60-character name keeps characters 1 to 50. Unlike NormalizeFileName it keeps case and
        /// Turkish letters.
        /// </summary>
        private string SanitizeFileName(string fileName)
        {
            char[] invalidChars = Path.GetInvalidFileNameChars();
            foreach (char invalidChar in invalidChars)
            {
                fileName = fileName.Replace(invalidChar.ToString(), "");
            }

            // Dosya adının uzunluğunu 50 karaktere düşür.
            if (fileName.Length > 50)
            {
                fileName = fileName.Substring(0, 50);
            }

            return fileName;
        }


        /// <summary>
        /// Replaces cmbAltBirim's items with the non-blank lines of a text file, through Invoke
        /// when called off the UI thread. It switches the box to DropDown so a value can also be
        /// typed. A relative path resolves against the working directory, and a missing file or
        /// read error is only logged, leaving the current items.
        /// </summary>
        private async Task LoadAltBirimFromFileAsync(string filePath)
        {
            if (File.Exists(filePath))
            {
                try
                {
                    string[] fileContent = await File.ReadAllLinesAsync(filePath);
                    var validLines = fileContent.Where(line => !string.IsNullOrWhiteSpace(line)).ToArray();
                    if (cmbAltBirim.InvokeRequired)
                    {
                        cmbAltBirim.Invoke((Action)(() =>
                        {
                            cmbAltBirim.Items.Clear();
                            foreach (var line in validLines)
                            {
                                cmbAltBirim.Items.Add(line);
                            }
                            cmbAltBirim.DropDownStyle = ComboBoxStyle.DropDown;
                        }));
                    }
                    else
                    {
                        cmbAltBirim.Items.Clear();
                        foreach (var line in validLines)
                        {
                            cmbAltBirim.Items.Add(line);
                        }
                        cmbAltBirim.DropDownStyle = ComboBoxStyle.DropDown;
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("Dosya okunurken bir hata oluştu: " + ex.Message);
                }
            }
            else
            {
                LogMessage("Metin dosyası bulunamadı: " + filePath);
            }
        }

        /// <summary>
        /// Cancellation is cooperative: the running form stops at its next token check, after any
        /// wait or download in progress, and no further checked forms start.
        /// </summary>
        private void btnDurdur_Click(object sender, EventArgs e)
        {
            // İşlemi durdur
            _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Runs after the constructor, once controls and settings are in place. It fills clbForm
        /// from formlar, sets the date range to the last month up to today and selects the first
        /// entry of each combo box that has items. It then loads the default sub-units from
        /// defaultAltBirim.txt on a pool thread without awaiting.
        /// </summary>
        private void DownloadPdf_Load(object sender, EventArgs e)
        {

            LoadFormToCheckListBox();
            dtpEndDate.Value = DateTime.Now;
            dtpStartDate.Value = DateTime.Now.AddMonths(-1);
            if (cbKlasorAdi.Items.Count > 0) cbKlasorAdi.SelectedIndex = 0; // Form indirme yolu
            if (cmbEkipmanAlt.Items.Count > 0) cmbEkipmanAlt.SelectedIndex = 0; //Ek ekipman
            if (cbExpert.Items.Count > 0) cbExpert.SelectedIndex = 0; // Muayene Uzmanları
            if (cbLocation.Items.Count > 0) cbLocation.SelectedIndex = 0; // Lokasyonlar
            if (cbFormStatus.Items.Count > 0) cbFormStatus.SelectedIndex = 0; // Form durumları
            if (cmbAltBirim.Items.Count > 0) cmbAltBirim.SelectedIndex = 0;  // Form Alt Bölüm
            // Fire-and-forget: the method catches and logs its own errors and updates the combo
            // box through Invoke.
            _ = Task.Run(() => LoadAltBirimFromFileAsync("defaultAltBirim.txt"));

        }

        

        private void cbForm_OnSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lstLog_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            foreach (ListViewItem item in lstLog.Items)
            {
                item.Selected = true;
            }

            CopySelectedItemsToClipboard();
        }


        private void CopySelectedItemsToClipboard()
        {
            if (lstLog.SelectedItems.Count > 0)
            {
                StringBuilder sb = new StringBuilder();

                foreach (ListViewItem item in lstLog.SelectedItems)
                {
                    sb.AppendLine(item.Text);
                }

                Clipboard.SetText(sb.ToString());
                MessageBox.Show("Tüm öğeler panoya kopyalandı.");
            }
        }

        private void cbKlasorAdi_OnSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds clbForm with the formlar entries whose lower-cased text contains the
        /// lower-cased search text, so an empty search shows all. Check marks are restored from
        /// selectedForms, which still holds forms checked before filtering even while they are
        /// hidden. Entries are split on commas but not trimmed: "A, B" yields "A" and " B".
        /// </summary>
        private void btnSearchForms_Click(object sender, EventArgs e)
        {
            string searchText = txtSearch.Text.ToLower();
            string settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");

            if (File.Exists(settingsFilePath))
            {
                var settings = ReadSettings(settingsFilePath);
                if (settings.ContainsKey("formlar"))
                {
                    var formItems = settings["formlar"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    clbForm.Items.Clear(); // Mevcut öğeleri temizle

                    foreach (var item in formItems)
                    {
                        if (item.ToLower().Contains(searchText))
                        {
                            bool isChecked = selectedForms.Contains(item);
                            clbForm.Items.Add(item, isChecked);
                        }
                    }

                    // Eğer hiçbir öğe bulunamazsa bilgi ver
                    if (clbForm.Items.Count == 0)
                    {
                        LogMessage("Arama sonucunda hiçbir form bulunamadı.");
                    }
                }
                else
                {
                    LogMessage("Settings dosyasında 'formlar' anahtarı bulunamadı.");
                    MessageBox.Show("Settings dosyasında 'formlar' anahtarı bulunamadı.");
                }
            }
            else
            {
                LogMessage("Settings dosyası bulunamadı.");
                MessageBox.Show("Settings dosyası bulunamadı.");
            }
        }

        /// <summary>
        /// SetItemChecked raises ItemCheck, which removes each visible entry from selectedForms.
        /// The Clear then also drops checked forms hidden by a search filter, which the loop cannot
        /// reach.
        /// </summary>
        private void rjButton1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbForm.Items.Count; i++)
            {
                clbForm.SetItemChecked(i, false); // Tüm seçili öğeleri kaldır
            }
            selectedForms.Clear(); // Seçili formlar listesini de temizle
        }

        /// <summary>
        /// Starts the browser so SearchAndDownloadPdfAsync can attach to it: the debugging port
        /// here must match the driver's debugger address. Failure to start, such as no executable
        /// at the fixed path, is shown in a message box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Chrome'un kurulu olduğu yol
            string chromePath = @"C:\Program Files\Google\Chrome\Application\chrome.exe";
            // Uzak hata ayıklama portu
            string debugPort = "--remote-debugging-port=9222";
            // Kullanıcı veri dizini (oturum bilgilerini saklamak için)
            string userDataDir = @"--user-data-dir=C:\selenum\ChromeProfile";
            // Portal URL'i
            string portalUrl = "https://app.inspection-portal.example/EXT/PKControl/EKControlList";

            try
            {
                // ProcessStartInfo sınıfı, yeni bir işlem başlatmak için kullanılır.
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = chromePath,
                    Arguments = $"{debugPort} {userDataDir} {portalUrl}",
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                // Process.Start ile yeni bir işlem başlatılır.
                Process chromeProcess = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message);
            }
        }

        /// <summary>
        /// Maps the equipment-unit choice to a settings key. Index 1 ("Bakım") uses altBirimler1, 3
        /// ("Ünite") altBirimler2 and 2 ("Taşeron") altBirimler3. Anything else, 0 and -1 included,
        /// uses defaultAltBirim. The settings file is read again on every change.
        /// </summary>
        private async void cmbEkipmanAlt_OnSelectedIndexChanged(object sender, EventArgs e)
        {
           
            string settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");

            Dictionary<string, string> settings = ReadSettings(settingsFilePath);

            
            if (cmbEkipmanAlt.SelectedIndex == 1)
            {
                var altBirimler = GetSettingValues(settings, "altBirimler1");
                LoadAltBirimComboBox(altBirimler);
            }
            else if (cmbEkipmanAlt.SelectedIndex == 3)
            {
                var altBirimler = GetSettingValues(settings, "altBirimler2");
                LoadAltBirimComboBox(altBirimler);
            }
            else if (cmbEkipmanAlt.SelectedIndex == 2)
            {
                var altBirimler = GetSettingValues(settings, "altBirimler3");
                LoadAltBirimComboBox(altBirimler);
            }
            else
            {
   
                var defaultAltBirimler = GetSettingValues(settings, "defaultAltBirim");
                LoadAltBirimComboBox(defaultAltBirimler);
            }
        }

        /// <summary>
        /// Must run on the UI thread, since it touches the control directly. Items are cleared
        /// first, so an empty list leaves the box empty, while a key with an empty value still adds
        /// one empty item because GetSettingValues returns a single "" for it.
        /// </summary>
        private void LoadAltBirimComboBox(List<string> altBirimler)
        {
            cmbAltBirim.Items.Clear();
            if (altBirimler.Count > 0)
            {
                cmbAltBirim.Items.AddRange(altBirimler.ToArray());
            }
            else
            {
                LogMessage("Alt birim verileri bulunamadı.");
            }
        }
        /// <summary>
        /// Reads the ictesisat line straight from the file instead of through ReadSettings. The
        /// line must start exactly with "ictesisat=" (case-sensitive, no leading space), and the
        /// parts are not trimmed. If the file or the line is missing, ictesisatItems stays null.
        /// </summary>
        private void LoadIctesisatItems()
        {
            string settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");

            if (File.Exists(settingsFilePath))
            {
                var lines = File.ReadAllLines(settingsFilePath);
                var ictesisatLine = lines.FirstOrDefault(line => line.StartsWith("ictesisat="));
                if (ictesisatLine != null)
                {
                    ictesisatItems = ictesisatLine.Substring("ictesisat=".Length).Split(',');
                }
            }
        }
       
        
        
        /// <summary>
        /// Replaces clbForm's entries with the ictesisat items, all checked; with no items it
        /// leaves the list empty.
        /// </summary>
        private void PopulateCheckedListBox()
        {
            clbForm.Items.Clear();
            if (ictesisatItems != null && ictesisatItems.Length > 0)
            {
                foreach (var item in ictesisatItems)
                {
                    clbForm.Items.Add(item, true);
                }
            }
        }

        /// <summary>
        /// Checks exactly the visible entries whose text equals an ictesisat item and unchecks all
        /// others, so forms checked earlier are cleared. SetItemChecked also raises ItemCheck,
        /// which updates selectedForms, and the Contains test keeps the explicit Add from
        /// duplicating. Entries hidden by a search filter are not touched.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            if (selectedForms == null)
            {
                selectedForms = new List<string>();
            }

            if (ictesisatItems == null)
            {
                LoadIctesisatItems();
            }

            if (ictesisatItems != null && ictesisatItems.Length > 0)
            {
                for (int i = 0; i < clbForm.Items.Count; i++)
                {
                    string item = clbForm.Items[i].ToString();
                    // Exact, case-sensitive comparison: with list entries A and C and
                    // ictesisat=A,B, A is checked, C is unchecked and B is ignored.
                    if (ictesisatItems.Contains(item))
                    {
                        if (!selectedForms.Contains(item))
                        {
                            selectedForms.Add(item);
                        }
                        clbForm.SetItemChecked(i, true);
                    }
                    else
                    {
                        clbForm.SetItemChecked(i, false);
                    }
                }
            }
            else
            {
                LogMessage("İçtesisat öğeleri bulunamadı.");
                MessageBox.Show("İçtesisat öğeleri bulunamadı.");
            }
        }

        /// <summary>
        /// Same line-after-label extraction as ExtractEkipmanBolumuFromPdf, for "KONTEYNER DURUMU"
        /// ignoring case; "Konteyner Durumu Uygun" yields "UYGUN". The result is the last folder
        /// level for container reports and is empty on no match or error.
        /// </summary>
        private string ExtractContainerStatusFromPdf(string pdfFilePath)
        {
            string containerStatus = string.Empty;

            try
            {
                using (PdfReader pdfReader = new PdfReader(pdfFilePath))
                {
                    int totalPages = pdfReader.NumberOfPages;

                    for (int page = 1; page <= totalPages; page++)
                    {
                        SimpleTextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                        string text = PdfTextExtractor.GetTextFromPage(pdfReader, page, strategy);

                        int containerStatusIndex = text.IndexOf("KONTEYNER DURUMU", StringComparison.OrdinalIgnoreCase);
                        if (containerStatusIndex != -1)
                        {
                            containerStatusIndex += "KONTEYNER DURUMU".Length;

                            int endIndex = text.IndexOfAny(new char[] { '\n', '\r' }, containerStatusIndex);

                            if (endIndex == -1)
                            {
                                endIndex = text.Length;
                            }
                            containerStatus = text.Substring(containerStatusIndex, endIndex - containerStatusIndex).Trim();
                            containerStatus = Regex.Replace(containerStatus, @"\s+", " "); // Birden fazla boşluğu tek boşluğa indir
                            containerStatus = NormalizeFileName(containerStatus);
                            break;
                        }

                    }

                    if (string.IsNullOrEmpty(containerStatus))
                    {
                        LogMessage("Konteyner Durumu bulunamadı: " + pdfFilePath);
                    }
                    else
                    {
                        LogMessage("Konteyner Durumu başarıyla çıkarıldı: " + containerStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("PDF dosyası işlenirken hata oluştu: " + ex.Message);
            }

            return containerStatus;
        }
        /// <summary>
        /// Same extraction for "Ekipman Alt Birim", after a file-existence check. The value starts
        /// right after those characters, so a label written "Ekipman Alt Birimi" leaves its last
        /// letter in the value: "Ekipman Alt Birimi Kazan" gives "I KAZAN".
        /// </summary>
        private string ExtractAltBirimFromPdf(string pdfFilePath)
        {
            if (!File.Exists(pdfFilePath))
            {
                LogMessage("PDF dosyası bulunamadı: " + pdfFilePath);
                return string.Empty;
            }

            string altBirim = string.Empty;

            try
            {
                using (PdfReader pdfReader = new PdfReader(pdfFilePath))
                {
                    int totalPages = pdfReader.NumberOfPages;

                    for (int page = 1; page <= totalPages; page++)
                    {
                        SimpleTextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                        string text = PdfTextExtractor.GetTextFromPage(pdfReader, page, strategy);

                        int altBirimIndex = text.IndexOf("Ekipman Alt Birim", StringComparison.OrdinalIgnoreCase);
                        if (altBirimIndex != -1)
                        {
                            altBirimIndex += "Ekipman Alt Birim".Length;

                            int endIndex = text.IndexOfAny(new char[] { '\n', '\r' }, altBirimIndex);
                            if (endIndex == -1)
                            {
                                endIndex = text.Length;
                            }
                            altBirim = text.Substring(altBirimIndex, endIndex - altBirimIndex).Trim();
                            altBirim = Regex.Replace(altBirim, @"\s+", " ");
                            altBirim = NormalizeFileName(altBirim);
                            break;
                        }
                    }

                    if (string.IsNullOrEmpty(altBirim))
                    {
                        LogMessage("Ekipman Alt Birim: " + pdfFilePath);
                    }
                    else
                    {
                        LogMessage("Ekipman Alt Birim başarıyla çıkarıldı: " + altBirim);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("PDF dosyası işlenirken hata oluştu: " + ex.Message);
            }

            return altBirim;
        }


        /// <summary>
        /// Fills clbForm with every formlar entry, unchecked. Items.Clear raises no ItemCheck, so
        /// names checked earlier stay in selectedForms.
        /// </summary>
        private void LoadFormToCheckListBox()
        {
            

            string settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");

            if (File.Exists(settingsFilePath))
            {
                var settings = ReadSettings(settingsFilePath);
                if (settings.ContainsKey("formlar"))
                {
                    var formItems = settings["formlar"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    clbForm.Items.Clear(); // Mevcut öğeleri temizle

                    foreach (var item in formItems)
                    {
                        clbForm.Items.Add(item);
                    }
                }
                else
                {
                    LogMessage("Settings dosyasında 'formlar' anahtarı bulunamadı.");
                    MessageBox.Show("Settings dosyasında 'formlar' anahtarı bulunamadı.");
                }
            }
            else
            {
                LogMessage("Settings dosyası bulunamadı.");
                MessageBox.Show("Settings dosyası bulunamadı.");
            }
        }


        /// <summary>
        /// ItemCheck fires before the box's state changes, so e.NewValue, not the current state,
        /// gives the new check. selectedForms stays free of duplicates; with two entries of the
        /// same text, unchecking one removes the name although the other stays checked.
        /// </summary>
        private void clbForm_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            string selectedItem = clbForm.Items[e.Index].ToString();
            if (e.NewValue == CheckState.Checked)
            {
                // Eğer öğe işaretlenmişse listeye ekle
                if (!selectedForms.Contains(selectedItem))
                {
                    selectedForms.Add(selectedItem);
                }
            }
            else
            {
                // Eğer öğe işareti kaldırılmışsa listeden çıkar
                if (selectedForms.Contains(selectedItem))
                {
                    selectedForms.Remove(selectedItem);
                }
            }
        }

        /// <summary>
        /// Disposes the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The items given here to cbExpert, cbFormStatus and
        /// cbLocation are replaced from settings in the constructor when the file has key=value
        /// lines. The date values set here are overwritten in DownloadPdf_Load.
        /// </summary>
        private void InitializeComponent()
        {
            rjLabel2 = new ElroRa.RJControls.RJLabel();
            rjLabel1 = new ElroRa.RJControls.RJLabel();
            cbKlasorAdi = new ElroRa.RJControls.RJComboBox();
            btnSearch = new ElroRa.RJControls.RJButton();
            btnDurdur = new ElroRa.RJControls.RJButton();
            button1 = new ElroRa.RJControls.RJButton();
            dtpStartDate = new ElroRa.RJControls.RJDatePicker();
            dtpEndDate = new ElroRa.RJControls.RJDatePicker();
            cbExpert = new ElroRa.RJControls.RJComboBox();
            cbFormStatus = new ElroRa.RJControls.RJComboBox();
            cbLocation = new ElroRa.RJControls.RJComboBox();
            cmbEkipmanAlt = new ElroRa.RJControls.RJComboBox();
            cmbAltBirim = new ElroRa.RJControls.RJComboBox();
            btnSearchForms = new ElroRa.RJControls.RJButton();
            txtSearch = new ElroRa.RJControls.RJTextBox();
            rjButton1 = new ElroRa.RJControls.RJButton();
            btnSelectAll = new ElroRa.RJControls.RJButton();
            clbForm = new ElroRa.RJControls.RJCheckedListBox();
            lstLog = new ElroRa.RJControls.RJListBox();
            pnlClientArea.SuspendLayout();
            SuspendLayout();
            // 
            // pnlClientArea
            // 
            pnlClientArea.BackColor = Color.FromArgb(240, 245, 249);
            pnlClientArea.Controls.Add(lstLog);
            pnlClientArea.Controls.Add(clbForm);
            pnlClientArea.Controls.Add(btnSelectAll);
            pnlClientArea.Controls.Add(rjButton1);
            pnlClientArea.Controls.Add(btnSearchForms);
            pnlClientArea.Controls.Add(txtSearch);
            pnlClientArea.Controls.Add(cmbAltBirim);
            pnlClientArea.Controls.Add(cmbEkipmanAlt);
            pnlClientArea.Controls.Add(cbLocation);
            pnlClientArea.Controls.Add(cbFormStatus);
            pnlClientArea.Controls.Add(cbExpert);
            pnlClientArea.Controls.Add(dtpEndDate);
            pnlClientArea.Controls.Add(dtpStartDate);
            pnlClientArea.Controls.Add(button1);
            pnlClientArea.Controls.Add(btnDurdur);
            pnlClientArea.Controls.Add(btnSearch);
            pnlClientArea.Controls.Add(cbKlasorAdi);
            pnlClientArea.Controls.Add(rjLabel2);
            pnlClientArea.Controls.Add(rjLabel1);
            pnlClientArea.Location = new Point(1, 41);
            pnlClientArea.Size = new Size(958, 518);
            // 
            // rjLabel2
            // 
            rjLabel2.AutoSize = true;
            rjLabel2.Font = new Font("Verdana", 9.5F);
            rjLabel2.ForeColor = Color.FromArgb(132, 129, 132);
            rjLabel2.LinkLabel = false;
            rjLabel2.Location = new Point(20, 33);
            rjLabel2.MaximumSize = new Size(900, 0);
            rjLabel2.Name = "rjLabel2";
            rjLabel2.Size = new Size(385, 16);
            rjLabel2.Style = ElroRa.RJControls.LabelStyle.Normal;
            rjLabel2.TabIndex = 4;
            rjLabel2.Text = "Bu pdf formda inidirme ve pdf isimlerini  düzenleyebilirsiniz\r\n";
            // 
            // rjLabel1
            // 
            rjLabel1.AutoSize = true;
            rjLabel1.Font = new Font("Verdana", 14F);
            rjLabel1.ForeColor = Color.FromArgb(83, 97, 212);
            rjLabel1.LinkLabel = false;
            rjLabel1.Location = new Point(19, 10);
            rjLabel1.Name = "rjLabel1";
            rjLabel1.Size = new Size(228, 23);
            rjLabel1.Style = ElroRa.RJControls.LabelStyle.Title;
            rjLabel1.TabIndex = 3;
            rjLabel1.Text = "PDF Düzenleme Formu";
            // 
            // cbKlasorAdi
            // 
            cbKlasorAdi.AutoCompleteMode = AutoCompleteMode.None;
            cbKlasorAdi.AutoCompleteSource = AutoCompleteSource.None;
            cbKlasorAdi.BackColor = Color.FromArgb(240, 245, 249);
            cbKlasorAdi.BorderColor = Color.FromArgb(132, 129, 132);
            cbKlasorAdi.BorderRadius = 10;
            cbKlasorAdi.BorderSize = 1;
            cbKlasorAdi.Customizable = false;
            cbKlasorAdi.DataSource = null;
            cbKlasorAdi.DropDownBackColor = Color.FromArgb(250, 252, 253);
            cbKlasorAdi.DropDownStyle = ComboBoxStyle.DropDown;
            cbKlasorAdi.DropDownTextColor = Color.FromArgb(132, 129, 132);
            cbKlasorAdi.IconColor = Color.FromArgb(83, 97, 212);
            cbKlasorAdi.Items.AddRange(new object[] { "İç Tesisat", "Topraklama Ölçümü", "Elektrikli El Aletleri" });
            cbKlasorAdi.Location = new Point(243, 335);
            cbKlasorAdi.Name = "cbKlasorAdi";
            cbKlasorAdi.Padding = new Padding(2);
            cbKlasorAdi.SelectedIndex = -1;
            cbKlasorAdi.Size = new Size(234, 32);
            cbKlasorAdi.Style = ElroRa.RJControls.ControlStyle.Glass;
            cbKlasorAdi.TabIndex = 7;
            cbKlasorAdi.Texts = "";
            // 
            // btnSearch
            // 
            btnSearch.BackColor = Color.FromArgb(83, 97, 212);
            btnSearch.BorderColor = Color.FromArgb(83, 97, 212);
            btnSearch.BorderRadius = 10;
            btnSearch.BorderSize = 1;
            btnSearch.Design = ElroRa.RJControls.ButtonDesign.Normal;
            btnSearch.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            btnSearch.FlatAppearance.BorderSize = 0;
            btnSearch.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            btnSearch.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSearch.ForeColor = Color.White;
            btnSearch.IconChar = FontAwesome.Sharp.IconChar.None;
            btnSearch.IconColor = Color.White;
            btnSearch.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnSearch.IconSize = 24;
            btnSearch.Location = new Point(523, 454);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(209, 40);
            btnSearch.Style = ElroRa.RJControls.ControlStyle.Solid;
            btnSearch.TabIndex = 14;
            btnSearch.Text = "Başlat";
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Click += btnSearch_Click;
            // 
            // btnDurdur
            // 
            btnDurdur.BackColor = Color.FromArgb(83, 97, 212);
            btnDurdur.BorderColor = Color.FromArgb(83, 97, 212);
            btnDurdur.BorderRadius = 10;
            btnDurdur.BorderSize = 1;
            btnDurdur.Design = ElroRa.RJControls.ButtonDesign.Normal;
            btnDurdur.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            btnDurdur.FlatAppearance.BorderSize = 0;
            btnDurdur.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            btnDurdur.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            btnDurdur.FlatStyle = FlatStyle.Flat;
            btnDurdur.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDurdur.ForeColor = Color.White;
            btnDurdur.IconChar = FontAwesome.Sharp.IconChar.None;
            btnDurdur.IconColor = Color.White;
            btnDurdur.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnDurdur.IconSize = 24;
            btnDurdur.Location = new Point(738, 454);
            btnDurdur.Name = "btnDurdur";
            btnDurdur.Size = new Size(187, 40);
            btnDurdur.Style = ElroRa.RJControls.ControlStyle.Solid;
            btnDurdur.TabIndex = 16;
            btnDurdur.Text = "Durdur";
            btnDurdur.UseVisualStyleBackColor = false;
            btnDurdur.Click += btnDurdur_Click;
            // 
            // button1
            // 
            button1.BackColor = Color.FromArgb(83, 97, 212);
            button1.BorderColor = Color.FromArgb(83, 97, 212);
            button1.BorderRadius = 10;
            button1.BorderSize = 1;
            button1.Design = ElroRa.RJControls.ButtonDesign.Normal;
            button1.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.White;
            button1.IconChar = FontAwesome.Sharp.IconChar.None;
            button1.IconColor = Color.White;
            button1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            button1.IconSize = 24;
            button1.Location = new Point(11, 454);
            button1.Name = "button1";
            button1.Size = new Size(466, 40);
            button1.Style = ElroRa.RJControls.ControlStyle.Solid;
            button1.TabIndex = 17;
            button1.Text = "Chrome Aç";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // dtpStartDate
            // 
            dtpStartDate.BackColor = Color.FromArgb(240, 245, 249);
            dtpStartDate.BorderColor = Color.FromArgb(132, 129, 132);
            dtpStartDate.BorderRadius = 10;
            dtpStartDate.BorderSize = 1;
            dtpStartDate.CustomFormat = null;
            dtpStartDate.Customizable = false;
            dtpStartDate.Format = DateTimePickerFormat.Long;
            dtpStartDate.IconColor = Color.FromArgb(83, 97, 212);
            dtpStartDate.Location = new Point(19, 259);
            dtpStartDate.MinimumSize = new Size(120, 25);
            dtpStartDate.Name = "dtpStartDate";
            dtpStartDate.Padding = new Padding(2);
            dtpStartDate.Size = new Size(226, 32);
            dtpStartDate.Style = ElroRa.RJControls.ControlStyle.Glass;
            dtpStartDate.TabIndex = 21;
            dtpStartDate.Value = new DateTime(2020, 12, 27, 13, 40, 35, 574);
            // 
            // dtpEndDate
            // 
            dtpEndDate.BackColor = Color.FromArgb(240, 245, 249);
            dtpEndDate.BorderColor = Color.FromArgb(132, 129, 132);
            dtpEndDate.BorderRadius = 10;
            dtpEndDate.BorderSize = 1;
            dtpEndDate.CustomFormat = null;
            dtpEndDate.Customizable = false;
            dtpEndDate.Format = DateTimePickerFormat.Long;
            dtpEndDate.IconColor = Color.FromArgb(83, 97, 212);
            dtpEndDate.Location = new Point(251, 259);
            dtpEndDate.MinimumSize = new Size(120, 25);
            dtpEndDate.Name = "dtpEndDate";
            dtpEndDate.Padding = new Padding(2);
            dtpEndDate.Size = new Size(226, 32);
            dtpEndDate.Style = ElroRa.RJControls.ControlStyle.Glass;
            dtpEndDate.TabIndex = 22;
            dtpEndDate.Value = new DateTime(2024, 8, 10, 0, 0, 0, 0);
            // 
            // cbExpert
            // 
            cbExpert.AutoCompleteMode = AutoCompleteMode.None;
            cbExpert.AutoCompleteSource = AutoCompleteSource.None;
            cbExpert.BackColor = Color.FromArgb(240, 245, 249);
            cbExpert.BorderColor = Color.FromArgb(132, 129, 132);
            cbExpert.BorderRadius = 10;
            cbExpert.BorderSize = 1;
            cbExpert.Customizable = false;
            cbExpert.DataSource = null;
            cbExpert.DropDownBackColor = Color.FromArgb(250, 252, 253);
            cbExpert.DropDownStyle = ComboBoxStyle.DropDown;
            cbExpert.DropDownTextColor = Color.FromArgb(132, 129, 132);
            cbExpert.IconColor = Color.FromArgb(83, 97, 212);
            cbExpert.Items.AddRange(new object[] { "İç Tesisat", "Topraklama Ölçümü", "Elektrikli El Aletleri" });
            cbExpert.Location = new Point(11, 335);
            cbExpert.Name = "cbExpert";
            cbExpert.Padding = new Padding(2);
            cbExpert.SelectedIndex = -1;
            cbExpert.Size = new Size(226, 32);
            cbExpert.Style = ElroRa.RJControls.ControlStyle.Glass;
            cbExpert.TabIndex = 40;
            cbExpert.Texts = "";
            // 
            // cbFormStatus
            // 
            cbFormStatus.AutoCompleteMode = AutoCompleteMode.None;
            cbFormStatus.AutoCompleteSource = AutoCompleteSource.None;
            cbFormStatus.BackColor = Color.FromArgb(240, 245, 249);
            cbFormStatus.BorderColor = Color.FromArgb(132, 129, 132);
            cbFormStatus.BorderRadius = 10;
            cbFormStatus.BorderSize = 1;
            cbFormStatus.Customizable = false;
            cbFormStatus.DataSource = null;
            cbFormStatus.DropDownBackColor = Color.FromArgb(250, 252, 253);
            cbFormStatus.DropDownStyle = ComboBoxStyle.DropDown;
            cbFormStatus.DropDownTextColor = Color.FromArgb(132, 129, 132);
            cbFormStatus.IconColor = Color.FromArgb(83, 97, 212);
            cbFormStatus.Items.AddRange(new object[] { "İç Tesisat", "Topraklama Ölçümü", "Elektrikli El Aletleri" });
            cbFormStatus.Location = new Point(243, 373);
            cbFormStatus.Name = "cbFormStatus";
            cbFormStatus.Padding = new Padding(2);
            cbFormStatus.SelectedIndex = -1;
            cbFormStatus.Size = new Size(233, 32);
            cbFormStatus.Style = ElroRa.RJControls.ControlStyle.Glass;
            cbFormStatus.TabIndex = 42;
            cbFormStatus.Texts = "";
            // 
            // cbLocation
            // 
            cbLocation.AutoCompleteMode = AutoCompleteMode.None;
            cbLocation.AutoCompleteSource = AutoCompleteSource.None;
            cbLocation.BackColor = Color.FromArgb(240, 245, 249);
            cbLocation.BorderColor = Color.FromArgb(132, 129, 132);
            cbLocation.BorderRadius = 10;
            cbLocation.BorderSize = 1;
            cbLocation.Customizable = false;
            cbLocation.DataSource = null;
            cbLocation.DropDownBackColor = Color.FromArgb(250, 252, 253);
            cbLocation.DropDownStyle = ComboBoxStyle.DropDown;
            cbLocation.DropDownTextColor = Color.FromArgb(132, 129, 132);
            cbLocation.IconColor = Color.FromArgb(83, 97, 212);
            cbLocation.Items.AddRange(new object[] { "İç Tesisat", "Topraklama Ölçümü", "Elektrikli El Aletleri" });
            cbLocation.Location = new Point(10, 373);
            cbLocation.Name = "cbLocation";
            cbLocation.Padding = new Padding(2);
            cbLocation.SelectedIndex = -1;
            cbLocation.Size = new Size(226, 32);
            cbLocation.Style = ElroRa.RJControls.ControlStyle.Glass;
            cbLocation.TabIndex = 43;
            cbLocation.Texts = "";
            // 
            // cmbEkipmanAlt
            // 
            cmbEkipmanAlt.AutoCompleteMode = AutoCompleteMode.None;
            cmbEkipmanAlt.AutoCompleteSource = AutoCompleteSource.None;
            cmbEkipmanAlt.BackColor = Color.FromArgb(240, 245, 249);
            cmbEkipmanAlt.BorderColor = Color.FromArgb(132, 129, 132);
            cmbEkipmanAlt.BorderRadius = 10;
            cmbEkipmanAlt.BorderSize = 1;
            cmbEkipmanAlt.Customizable = false;
            cmbEkipmanAlt.DataSource = null;
            cmbEkipmanAlt.DropDownBackColor = Color.FromArgb(250, 252, 253);
            cmbEkipmanAlt.DropDownStyle = ComboBoxStyle.DropDown;
            cmbEkipmanAlt.DropDownTextColor = Color.FromArgb(132, 129, 132);
            cmbEkipmanAlt.IconColor = Color.FromArgb(83, 97, 212);
            cmbEkipmanAlt.Items.AddRange(new object[] { "Ekipman Birimleri", "Bakım", "Taşeron", "Ünite" });
            cmbEkipmanAlt.Location = new Point(10, 411);
            cmbEkipmanAlt.Name = "cmbEkipmanAlt";
            cmbEkipmanAlt.Padding = new Padding(2);
            cmbEkipmanAlt.SelectedIndex = -1;
            cmbEkipmanAlt.Size = new Size(226, 32);
            cmbEkipmanAlt.Style = ElroRa.RJControls.ControlStyle.Glass;
            cmbEkipmanAlt.TabIndex = 47;
            cmbEkipmanAlt.Texts = "";
            cmbEkipmanAlt.OnSelectedIndexChanged += cmbEkipmanAlt_OnSelectedIndexChanged;
            // 
            // cmbAltBirim
            // 
            cmbAltBirim.AutoCompleteMode = AutoCompleteMode.None;
            cmbAltBirim.AutoCompleteSource = AutoCompleteSource.None;
            cmbAltBirim.BackColor = Color.FromArgb(240, 245, 249);
            cmbAltBirim.BorderColor = Color.FromArgb(132, 129, 132);
            cmbAltBirim.BorderRadius = 10;
            cmbAltBirim.BorderSize = 1;
            cmbAltBirim.Customizable = false;
            cmbAltBirim.DataSource = null;
            cmbAltBirim.DropDownBackColor = Color.FromArgb(250, 252, 253);
            cmbAltBirim.DropDownStyle = ComboBoxStyle.DropDown;
            cmbAltBirim.DropDownTextColor = Color.FromArgb(132, 129, 132);
            cmbAltBirim.IconColor = Color.FromArgb(83, 97, 212);
            cmbAltBirim.Items.AddRange(new object[] { "Alt Birimler" });
            cmbAltBirim.Location = new Point(243, 411);
            cmbAltBirim.Name = "cmbAltBirim";
            cmbAltBirim.Padding = new Padding(2);
            cmbAltBirim.SelectedIndex = -1;
            cmbAltBirim.Size = new Size(233, 32);
            cmbAltBirim.Style = ElroRa.RJControls.ControlStyle.Glass;
            cmbAltBirim.TabIndex = 48;
            cmbAltBirim.Texts = "";
            // 
            // btnSearchForms
            // 
            btnSearchForms.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSearchForms.BackColor = Color.FromArgb(83, 97, 212);
            btnSearchForms.BorderColor = Color.FromArgb(83, 97, 212);
            btnSearchForms.BorderRadius = 0;
            btnSearchForms.BorderSize = 1;
            btnSearchForms.Design = ElroRa.RJControls.ButtonDesign.IconButton;
            btnSearchForms.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            btnSearchForms.FlatAppearance.BorderSize = 0;
            btnSearchForms.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            btnSearchForms.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            btnSearchForms.FlatStyle = FlatStyle.Flat;
            btnSearchForms.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSearchForms.ForeColor = Color.White;
            btnSearchForms.IconChar = FontAwesome.Sharp.IconChar.MagnifyingGlass;
            btnSearchForms.IconColor = Color.White;
            btnSearchForms.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnSearchForms.IconSize = 24;
            btnSearchForms.Location = new Point(876, 81);
            btnSearchForms.Name = "btnSearchForms";
            btnSearchForms.Size = new Size(49, 31);
            btnSearchForms.Style = ElroRa.RJControls.ControlStyle.Solid;
            btnSearchForms.TabIndex = 50;
            btnSearchForms.TextAlign = ContentAlignment.MiddleRight;
            btnSearchForms.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSearchForms.UseVisualStyleBackColor = false;
            btnSearchForms.Click += btnSearchForms_Click;
            // 
            // txtSearch
            // 
            txtSearch._Customizable = false;
            txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSearch.BackColor = Color.FromArgb(240, 245, 249);
            txtSearch.BorderColor = Color.FromArgb(132, 129, 132);
            txtSearch.BorderFocusColor = Color.FromArgb(108, 120, 218);
            txtSearch.BorderRadius = 0;
            txtSearch.BorderSize = 1;
            txtSearch.Font = new Font("Verdana", 9.5F);
            txtSearch.ForeColor = Color.FromArgb(132, 129, 132);
            txtSearch.Location = new Point(523, 81);
            txtSearch.MultiLine = false;
            txtSearch.Name = "txtSearch";
            txtSearch.Padding = new Padding(10, 7, 10, 7);
            txtSearch.PasswordChar = false;
            txtSearch.PlaceHolderColor = Color.DarkGray;
            txtSearch.PlaceHolderText = "Ara";
            txtSearch.ScrollBars = ScrollBars.None;
            txtSearch.Size = new Size(356, 31);
            txtSearch.Style = ElroRa.RJControls.TextBoxStyle.MatteBorder;
            txtSearch.TabIndex = 49;
            // 
            // rjButton1
            // 
            rjButton1.BackColor = Color.FromArgb(83, 97, 212);
            rjButton1.BorderColor = Color.FromArgb(83, 97, 212);
            rjButton1.BorderRadius = 10;
            rjButton1.BorderSize = 1;
            rjButton1.Design = ElroRa.RJControls.ButtonDesign.Normal;
            rjButton1.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            rjButton1.FlatAppearance.BorderSize = 0;
            rjButton1.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            rjButton1.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            rjButton1.FlatStyle = FlatStyle.Flat;
            rjButton1.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rjButton1.ForeColor = Color.White;
            rjButton1.IconChar = FontAwesome.Sharp.IconChar.None;
            rjButton1.IconColor = Color.White;
            rjButton1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            rjButton1.IconSize = 24;
            rjButton1.Location = new Point(786, 373);
            rjButton1.Name = "rjButton1";
            rjButton1.Size = new Size(139, 32);
            rjButton1.Style = ElroRa.RJControls.ControlStyle.Solid;
            rjButton1.TabIndex = 52;
            rjButton1.Text = "Tüm Seçimleri Kaldır";
            rjButton1.UseVisualStyleBackColor = false;
            rjButton1.Click += rjButton1_Click;
            // 
            // btnSelectAll
            // 
            btnSelectAll.BackColor = Color.FromArgb(83, 97, 212);
            btnSelectAll.BorderColor = Color.FromArgb(83, 97, 212);
            btnSelectAll.BorderRadius = 10;
            btnSelectAll.BorderSize = 1;
            btnSelectAll.Design = ElroRa.RJControls.ButtonDesign.Normal;
            btnSelectAll.FlatAppearance.BorderColor = Color.FromArgb(83, 97, 212);
            btnSelectAll.FlatAppearance.BorderSize = 0;
            btnSelectAll.FlatAppearance.MouseDownBackColor = Color.FromArgb(78, 91, 199);
            btnSelectAll.FlatAppearance.MouseOverBackColor = Color.FromArgb(73, 85, 186);
            btnSelectAll.FlatStyle = FlatStyle.Flat;
            btnSelectAll.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSelectAll.ForeColor = Color.White;
            btnSelectAll.IconChar = FontAwesome.Sharp.IconChar.None;
            btnSelectAll.IconColor = Color.White;
            btnSelectAll.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnSelectAll.IconSize = 24;
            btnSelectAll.Location = new Point(523, 373);
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.Size = new Size(139, 32);
            btnSelectAll.Style = ElroRa.RJControls.ControlStyle.Solid;
            btnSelectAll.TabIndex = 54;
            btnSelectAll.Text = "Tüm İç Tesisatı Seç";
            btnSelectAll.UseVisualStyleBackColor = false;
            btnSelectAll.Click += btnSelectAll_Click;
            // 
            // clbForm
            // 
            clbForm._Customizable = false;
            clbForm.BorderColor = Color.FromArgb(83, 97, 212);
            clbForm.BorderFocusColor = Color.FromArgb(108, 120, 218);
            clbForm.BorderRadius = 0;
            clbForm.BorderSize = 2;
            clbForm.BorderStyle = BorderStyle.FixedSingle;
            clbForm.ForeColor = Color.FromArgb(132, 129, 132);
            clbForm.FormattingEnabled = true;
            clbForm.Location = new Point(523, 118);
            clbForm.Name = "clbForm";
            clbForm.Size = new Size(402, 223);
            clbForm.TabIndex = 82;
            clbForm.ItemCheck += clbForm_ItemCheck;
            // 
            // lstLog
            // 
            lstLog._Customizable = false;
            lstLog.BorderColor = Color.FromArgb(83, 97, 212);
            lstLog.BorderFocusColor = Color.Black;
            lstLog.BorderRadius = 10;
            lstLog.BorderSize = 2;
            lstLog.BorderStyle = BorderStyle.FixedSingle;
            lstLog.DrawMode = DrawMode.OwnerDrawFixed;
            lstLog.ForeColor = Color.FromArgb(132, 129, 132);
            lstLog.Location = new Point(19, 81);
            lstLog.Name = "lstLog";
            lstLog.Size = new Size(458, 162);
            lstLog.TabIndex = 91;
            // 
            // DownloadPdf
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderColor = Color.FromArgb(83, 97, 212);
            BorderSize = 1;
            Caption = "PDF Formu";
            ClientSize = new Size(960, 560);
            FormIcon = FontAwesome.Sharp.IconChar.Clone;
            Name = "DownloadPdf";
            Padding = new Padding(1);
            Text = "PDF Formu";
            Load += DownloadPdf_Load;
            pnlClientArea.ResumeLayout(false);
            pnlClientArea.PerformLayout();
            ResumeLayout(false);
        }
    }  
}
