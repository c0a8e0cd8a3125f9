/*
 * Drives a web inspection-report workflow in an already running Chrome session from a WinForms
 * child form. On load, combo boxes are filled from a key=value settings file. Start runs
 * StartProcessGeneric on a thread-pool task, which attaches Selenium to the browser, applies
 * filters from the combo boxes and dates, and then works in passes: it opens each "Detay" row in a
 * new tab, fills equipment, devices, question answers and status dropdowns, may upload an image,
 * submits, and closes the tab, refreshing until no rows remain. The helpers share the driver field
 * plus altBirimMemory and FormMemory, and worker code reads controls through Invoke and logs
 * through AddLog.
 */
using FontAwesome.Sharp;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using ElroRa.Models;
using ElroRa.RJControls;
using ElroRa.RJForms;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElroRa.TestAndDemo
{
    public partial class FormPat : RJChildForm
    {
        /// <summary>
        /// Full path of the driver executable in the application directory, passed to the
        /// ChromeDriver constructor in StartProcessGeneric.
        /// </summary>
        readonly string chromeDriverPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chromedriver.exe");
        /// <summary>
        /// Tasks started by btnStart_Click. Any task not yet completed blocks a new start. Finished
        /// tasks stay in the list until btnDurdur_Click awaits the whole list and clears it.
        /// </summary>
        private List<Task> runningTasks = new List<Task>();
        /// <summary>
        /// Only PreferredLink is read from this user, by btnChromeAc_Click, as the page the browser
        /// opens with.
        /// </summary>
        private User userConnected;


        public FormPat(User user)
        {
            InitializeComponent();
            // Kept for btnChromeAc_Click. A null user would only fail when that button is clicked,
            // and that failure is caught and logged there.
            userConnected = user;
        }

        /// <summary>
        /// The order matters here. Items are loaded before any SelectedIndex is set, because
        /// loading clears and replaces Items. The three combos set to 0 also have designer items,
        /// so index 0 exists even when their settings keys are missing.
        /// </summary>
        private async void FormPat_Load(object sender, EventArgs e)
        {
            // Default range is the last month up to now. AddMonths clamps the day, so the 31st of
            // a month maps to the last day of a shorter previous month.
            dtpEndDate.Value = DateTime.Now;
            dtpStartDate.Value = DateTime.Now.AddMonths(-1);
            // This completes synchronously, because the method it awaits reads the file without
            // asynchronous I/O.
            await LoadComboBoxValuesFromSettings();
            comboBoxFormlar.SelectedIndex = 0;
            // Moving from -1 to 0 goes through cmbEkipmanAlt_OnSelectedIndexChanged if the control
            // raises its event for this change. The handler's else branch then reloads cmbAltBirim
            // from defaultAltBirim.
            cmbEkipmanAlt.SelectedIndex = 0;
            formDurumu.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads every key once through ReadSettings and replaces the items of each combo whose key
        /// exists. A missing key, or a missing file (which gives an empty dictionary), leaves that
        /// combo with its designer items. Key lookups are exact and case-sensitive, because the
        /// dictionary uses the default string comparer.
        /// </summary>
        private async Task LoadComboBoxValuesFromSettings()
        {
            // Ayarlar dosyasının belirlenen yolu
            string settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");

            // Dosyadan ayarları oku
            Dictionary<string, string[]> settings = ReadSettings(settingsFilePath);

            // Lokasyon bilgilerini yükle
            if (settings.ContainsKey("lokasyonlar"))
            {
                // Clearing before AddRange makes a reload replace the list instead of appending
                // duplicates.
                comboBoxLokasyon.Items.Clear();
                comboBoxLokasyon.Items.AddRange(settings["lokasyonlar"]);
            }

            // Alt Birim bilgilerini yükle
            if (settings.ContainsKey("defaultAltBirim"))
            {
                cmbAltBirim.Items.Clear();
                cmbAltBirim.Items.AddRange(settings["defaultAltBirim"]);
            }

            // Muayene Uzmanı bilgilerini yükle
            if (settings.ContainsKey("muayeneUzmanlari"))
            {
                // This replaces the single designer item of comboBoxNames. StartProcessGeneric
                // requires this combo to have non-blank text.
                comboBoxNames.Items.Clear();
                comboBoxNames.Items.AddRange(settings["muayeneUzmanlari"]);
            }

            // Formlar bilgilerini yükle
            if (settings.ContainsKey("formlar"))
            {
                // The list replaces the designer items. Its texts must match the page's
                // filter_form options exactly, because SelectByText is used later.
                comboBoxFormlar.Items.Clear();
                comboBoxFormlar.Items.AddRange(settings["formlar"]);
            }

            // Form Durumları bilgilerini yükle
            if (settings.ContainsKey("formDurumlari"))
            {
                // As with formlar, these texts are later matched exactly against the
                // filter_formstatus options.
                formDurumu.Items.Clear();
                formDurumu.Items.AddRange(settings["formDurumlari"]);
            }

            // Ölçüm aletleri bilgilerini yükle
            if (settings.ContainsKey("olcumaletleri2"))
            {
                // This combo's text is passed as the second device code, which is used only for
                // the 380V cable case in HandleDeviceSelectionBasedOnProperties.
                cmbOlcumAletleri2.Items.Clear();
                cmbOlcumAletleri2.Items.AddRange(settings["olcumaletleri2"]);
            }

            // This is a separate key from olcumaletleri2. Its combo supplies the device code for
            // every non-380V case.
            if (settings.ContainsKey("olcumaletleri"))
            {
                cmbOlcumAletleri.Items.Clear();
                cmbOlcumAletleri.Items.AddRange(settings["olcumaletleri"]);
            }

            // This only gives the method an awaitable result. No work is pending here.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Reloads cmbAltBirim from one key with its own line scan instead of ReadSettings. The
        /// first line that starts with key + "=" wins, the text after the '=' is split on commas,
        /// and each part is trimmed; blank parts are skipped. Example: "altBirimler1=A, B,,C" gives
        /// A, B and C. Because '=' is part of the prefix, "altBirimler10=" does not match
        /// "altBirimler1". Unlike ReadSettings, a space before '=' prevents a match.
        /// </summary>
        private async Task LoadAltBirimFromSettingsAsync(string key)
        {
            string settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");

            // A missing file, a missing key or a read error all leave the current items untouched
            // and only write a log row.
            if (File.Exists(settingsFilePath))
            {
                try
                {
                    // Dosyadaki tüm satırları asenkron olarak oku
                    string[] lines = await ReadAllLinesAsync(settingsFilePath);

                    // Belirtilen anahtara göre satırı bul
                    string targetLine = lines.FirstOrDefault(line => line.StartsWith(key + "="));
                    // The list is cleared only after a matching line is found, so an absent key
                    // keeps the previous sub-unit list.
                    if (!string.IsNullOrEmpty(targetLine))
                    {
                        // Anahtar-değer ayırma
                        string[] values = targetLine.Substring(key.Length + 1).Split(',');

                        // Değerleri ComboBox'a ekle
                        cmbAltBirim.Items.Clear();
                        foreach (string value in values)
                        {
                            // This filters out empty and whitespace-only parts such as the one
                            // between ",,". The remaining parts are trimmed before they are added.
                            if (!string.IsNullOrWhiteSpace(value))
                            {
                                cmbAltBirim.Items.Add(value.Trim());
                            }
                        }

                        // DropDownStyle
                        cmbAltBirim.DropDownStyle = ComboBoxStyle.DropDown;
                    }
                    else
                    {
                        // The log goes to the grid. The combo keeps its previous items.
                        AddLog($"Settings dosyasında '{key}' anahtarı bulunamadı.");
                    }
                }
                catch (Exception ex)
                {
                    AddLog($"Settings dosyası okunurken bir hata oluştu: {ex.Message}");
                }
            }
            else
            {
                AddLog($"Settings dosyası bulunamadı: {settingsFilePath}");
            }
        }

        /// <summary>
        /// Reads the whole file line by line with ReadLineAsync and returns the lines as an array.
        /// An empty file gives an empty array, and the reader is disposed even when reading throws.
        /// </summary>
        private async Task<string[]> ReadAllLinesAsync(string filePath)
        {
            List<string> lines = new List<string>();
            using (var reader = new StreamReader(filePath))
            {
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    lines.Add(line);
                }
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Parses "key=v1,v2" lines. The key is trimmed, but the values are not, and empty entries
        /// are removed. Example: "lokasyonlar=A, B,,C" gives ["A", " B", "C"]. Lines without '='
        /// are ignored, a repeated key keeps its last line, and a missing file yields an empty
        /// dictionary.
        /// </summary>
        private Dictionary<string, string[]> ReadSettings(string filePath)
        {
            Dictionary<string, string[]> settings = new Dictionary<string, string[]>();

            if (File.Exists(filePath))
            {
                string[] lines = File.ReadAllLines(filePath);

                foreach (string line in lines)
                {
                    // With a limit of 2, only the first '=' separates the key, so any later '='
                    // stays inside the value text.
                    string[] parts = line.Split(new[] { '=' }, 2);
                    if (parts.Length == 2)
                    {
                        string key = parts[0].Trim();
                        string[] values = parts[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                        // The indexer assignment, unlike Add, never throws on a duplicate key; it
                        // overwrites the earlier entry.
                        settings[key] = values; // Anahtar kelimeyi ve değerleri sakla
                    }
                }
            }

            return settings;
        }



        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-enters itself through Invoke,
        /// which blocks the caller until the row is added. Each message becomes one row in the
        /// single Log column.
        /// </summary>
        private void AddLog(string message)
        {
            // UI thread üzerinde olduğundan emin olun
            if (rjDataGridView2.InvokeRequired)
            {
                rjDataGridView2.Invoke(new Action<string>(AddLog), message);
                return;
            }

            // Logları DataGridView'e ekle
            rjDataGridView2.Rows.Add(message);
            // AllowUserToAddRows is false, so there is no placeholder row. RowCount - 1 is
            // therefore the row just added; with 5 rows, index 4 is scrolled to the top.
            rjDataGridView2.FirstDisplayedScrollingRowIndex = rjDataGridView2.RowCount - 1; // Scroll otomatik olarak en alta
        }

        /// <summary>
        /// Source for the most recent run. Each start replaces it, and btnDurdur_Click cancels only
        /// this instance.
        /// </summary>
        CancellationTokenSource cancellationTokenSource;
        private void btnStart_Click(object sender, EventArgs e)
        {
            // One run at a time: runs share the driver field and kill each other's drivers.
            if (runningTasks.Any(t => !t.IsCompleted))
            {
                // The previous run is still working, so a second one would attach to the same
                // browser and replace the shared driver field.
                AddLog("Çalışan bir işlem var, yeni işlem başlatılmadı.");
                return;
            }
            // Yeni bir Task ile işlemi başlat
            cancellationTokenSource = new CancellationTokenSource();
            // The work runs on a thread-pool thread, so browser code there reads controls through
            // Invoke and logs through AddLog. The token is taken here, so the run keeps its own.
            var token = cancellationTokenSource.Token;
            // Because the token is also passed to Task.Run, a cancel before the delegate starts
            // means StartProcessGeneric never runs. After it starts, the token is polled only at
            // the top of each pass.
            var task = Task.Run(() => StartProcessGeneric(token), token);
            // The task is kept so that Durdur can await it and the next Start can see whether it
            // has finished.
            runningTasks.Add(task);
        }

        /// <summary>
        /// Cancels the current run and waits asynchronously, without blocking the UI, until every
        /// listed task ends. The running pass finishes its open reports first, because the token is
        /// checked only between passes. A second click while waiting finds the token already
        /// cancelled and logs that nothing is active.
        /// </summary>
        private async void btnDurdur_Click(object sender, EventArgs e)
        {
            // If Start was never pressed, this is null. If it was already cancelled, a repeat
            // cancel is skipped.
            if (cancellationTokenSource != null && !cancellationTokenSource.IsCancellationRequested)
            {
                // İptal işaretini ayarla
                cancellationTokenSource.Cancel();

                AddLog("İşlemler durduruluyor...");

                try
                {
                    // Çalışan tüm Task'leri bekle
                    await Task.WhenAll(runningTasks);
                    // StartProcessGeneric catches its own errors and returns normally on cancel,
                    // so this is the usual outcome after a started run.
                    AddLog("Tüm işlemler başarıyla durduruldu.");
                }
                catch (OperationCanceledException)
                {
                    // This is reached when Task.Run saw the cancelled token before the delegate
                    // ran; the resulting TaskCanceledException derives from
                    // OperationCanceledException.
                    AddLog("İşlemler iptal edildi.");
                }
                catch (Exception ex)
                {
                    AddLog($"Durdurma sırasında hata oluştu: {ex.Message}");
                }
                finally
                {
                    // Task listesini temizle
                    runningTasks.Clear();
                }
            }
            else
            {
                // This message is also logged when the only run has already been cancelled by an
                // earlier click.
                AddLog("Durdurulacak aktif bir işlem bulunamadı.");
            }
        }

        /// <summary>
        /// Every helper below uses this field, so only one run can drive the browser at a time;
        /// btnStart_Click starts no second run while one is going.
        /// </summary>
        IWebDriver driver;
        /// <summary>
        /// Ninth-cell text of the first result row, refreshed at the start of each pass.
        /// WriteAltBirimToForm writes it into EquipmentUnit for every report in that pass. If
        /// reading the table fails, the value from the previous pass is kept.
        /// </summary>
        string altBirimMemory;
        /// <summary>
        /// Fifth-cell text of the first result row. It selects the equipment-name XPath and the
        /// image-upload branch for every report opened in the same pass.
        /// </summary>
        string FormMemory;
        /// <summary>
        /// Runs on a thread-pool thread. It kills stray driver processes, attaches to the browser,
        /// filters once, and then loops over passes until a pass finds no "Detay" buttons or the
        /// token is cancelled. Any exception that escapes the inner helpers ends the whole run with
        /// a single log row.
        /// </summary>
        private void StartProcessGeneric(CancellationToken token)
        {
            // ChromeDriver işlemlerini kapat ve yeniden başlat
            CloseExistingChromeDriverProcesses();

            // The text is read through Invoke because this thread does not own the control. The
            // driver processes have already been killed when this check fails.
            if (string.IsNullOrWhiteSpace((string)comboBoxNames.Invoke(() => comboBoxNames.Text)))
            {
                AddLog("Lütfen bir 'Muayene Uzmanı' giriniz.");
                return;
            }

            var options = new ChromeOptions();
            // Selenium attaches to an existing browser on this debugging port instead of launching
            // a new one. That browser comes from btnChromeAc_Click with the same port, so login
            // and navigation to the list page happen by hand beforehand.
            options.DebuggerAddress = "localhost:9222"; // Chrome'un debugging portu

            try
            {
                // The driver is assigned to the shared field so the helpers can use it. The using
                // block disposes it however the block is left, including by the cancel return.
                using (driver = new ChromeDriver(chromeDriverPath, options))
                {
                    // This 5-second wait is reused for every page-ready and new-tab check in the
                    // loop. A timeout throws WebDriverTimeoutException, which the outer catch logs
                    // before the run ends.
                    WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(5));

                    // Sayfayı manuel olarak açıyoruz
                    wait.Until(ExpectedConditions.ElementExists(By.Id("filter_createduser"))); // Sayfa yüklendiğini doğrula

                    // Select işlemleri
                    FillFormAndFilter();

                    // Each pass reads the memory values, handles every "Detay" button found on the
                    // current page, and then refreshes the page. The loop ends only when a
                    // refreshed page shows no such buttons, or when cancellation is seen at the
                    // top of a pass.
                    while (true)
                    {
                        // This is the only cancellation point, so a stop request waits for every
                        // report of the current pass to be submitted.
                        if (token.IsCancellationRequested)
                        {
                            AddLog("İşlem iptal edildi.");
                            return;
                        }

                        // readyState is polled through script until the browser reports
                        // "complete", for at most 5 seconds.
                        wait.Until(d => ((IJavaScriptExecutor)d).ExecuteScript("return document.readyState").Equals("complete")); // Sayfa yüklenene kadar bekle

                        // A fixed pause before the result table is read, in addition to the
                        // readyState wait.
                        Thread.Sleep(1000);
                        // Both memory values come from the first result row only, and they are
                        // applied to every report opened in this pass.
                        SetAltBirimFromSearchResults();
                        SetFormFromSearchResults();
                        // Bekleyen öğeleri bul
                        IReadOnlyCollection<IWebElement> reportButtons = driver.FindElements(By.XPath("//a[@class='btn btn-xs btn-success' and @title='Detay']"));

                        // An empty result is the normal way the run finishes. It leads to the
                        // "completed" log and Quit below.
                        if (reportButtons.Count == 0)
                        {
                            break; // Bekleyen işlem kalmadıysa çık
                        }

                        // The buttons were found on the list tab. Each one is clicked after the
                        // previous report tab has been closed and focus returned to the first
                        // handle.
                        foreach (var button in reportButtons)
                        {
                            // CTRL + Click işlemi ile yeni sekmede aç
                            Actions action = new Actions(driver);
                            // Holding Control during the click opens the report in a new tab, so
                            // the list page and its filters stay loaded in the first tab.
                            action.KeyDown(OpenQA.Selenium.Keys.Control).Click(button).KeyUp(OpenQA.Selenium.Keys.Control).Perform();

                            // Yeni sekmeye geçiş yap
                            wait.Until(d => d.WindowHandles.Count > 1); // Yeni sekmenin yüklenmesini bekle
                            // The last handle is taken as the report tab just opened.
                            string newTab = driver.WindowHandles.Last(); // Yeni sekmenin handle'ı
                            driver.SwitchTo().Window(newTab); // Yeni sekmeye geç
                            wait.Until(d => ((IJavaScriptExecutor)d).ExecuteScript("return document.readyState").Equals("complete")); // Sayfa yüklenene kadar bekle

                            // The choice below depends only on FormMemory, taken from the first
                            // row of this pass.
                            string ekipmanNameXPath;

                            // Ekipman Adını al ve yaz

                            if (FormMemory == "Elektrikli El Aletleri")
                            {
                                // For this form, the equipment name sits in the second property
                                // selector, index 1.
                                ekipmanNameXPath = "//button[@data-id='Properties_1_.Value']";

                            }
                            else if (FormMemory == "Seyyar Kablo" || FormMemory == "Elektrikli Kaynak Makinası")
                            {
                                // For these two forms, the equipment name sits in the first
                                // property selector, index 0.
                                ekipmanNameXPath = "//button[@data-id='Properties_0_.Value']";
                            }
                            else
                            {
                                AddLog("Geçersiz FormMemory değeri: " + FormMemory);
                                // For any other form value, FindElement below throws
                                // NoSuchElementException when no such button exists. That reaches
                                // the outer catch and ends the whole run.
                                ekipmanNameXPath = "//button[@data-id='Default_Selector']"; // Default bir XPath atanmalı
                            }

                            IWebElement ekipmanValueElementName = driver.FindElement(By.XPath(ekipmanNameXPath));
                            // The selector button's title attribute is read as the displayed
                            // equipment name. It is the key used for the purpose, device, question
                            // and status lookups.
                            string ekipmanValueName = ekipmanValueElementName.GetAttribute("title"); // "Title" değerini al

                            // This writes cmbAltBirim's text into EquipmentUnit.
                            // WriteAltBirimToForm then overwrites that field with altBirimMemory
                            // when the memory is not empty, so the later write wins.
                            SetEquipmentAndPurposeOfUsage(ekipmanValueName);
                            // Ölçüm Aletleri Panelini Aç
                            WriteAltBirimToForm();
                            // The second code is used only when the property value is "380V SEYYAR
                            // KABLO". Every other non-ŞARJLI value uses the first code.
                            HandleDeviceSelectionBasedOnProperties((string)cmbOlcumAletleri.Invoke(() => cmbOlcumAletleri.Text), (string)cmbOlcumAletleri2.Invoke(() => cmbOlcumAletleri2.Text));

                            Thread.Sleep(1000);
                            // Fills the question dropdowns and the three status dropdowns from the
                            // equipment name and the Properties_0_ selector title. Its errors are
                            // logged, and the report is still submitted.
                            HandleDetailPageOptions(ekipmanValueName);

                            Thread.Sleep(1000);
                            //RESIM EKLE - IMAGE ADD
                            IWebElement ekipmanValueElement = driver.FindElement(By.Id("Properties_0_.Value"));
                            // This reads the value attribute of the element with this Id, unlike
                            // the title of the selector button used for the name.
                            string ekipmanValue = ekipmanValueElement.GetAttribute("value");
                            // Upload rules: for this form, ŞARJLI skips the upload and anything
                            // else uploads an insulation-resistance image. For Seyyar Kablo, the
                            // 380V cable skips the upload and anything else uploads a
                            // soil-continuity image. Kaynak Makinası always uploads a
                            // soil-continuity image, and other forms upload nothing.
                            if (FormMemory == "Elektrikli El Aletleri")
                            {
                                // Trim and ToUpper make the comparison ignore surrounding spaces
                                // and letter case.
                                if (ekipmanValue.Trim().ToUpper() == "ŞARJLI")
                                {
                                    AddLog("Resim eklenmedi çünkü 'Şarjlı' seçildi.");
                                }
                                else
                                {
                                    // Failures inside the upload, including an empty folder or a
                                    // 30-second timeout, are only logged, and the report is still
                                    // submitted below.
                                    UploadRandomImageWithJavaScript(@"C:\Patresim\topraksiz", "FileIzolationResistance", "IzolationResistance");


                                }
                            }
                            else if (FormMemory == "Seyyar Kablo")
                            {

                                if (ekipmanValue.Trim().ToUpper() == "380V SEYYAR KABLO")
                                {
                                    AddLog("Resim eklenmedi çünkü '380V SEYYAR KABLO' seçildi.");
                                }
                                else
                                {
                                    // The same folder as the welding-machine case, but this branch
                                    // runs only when the value is not the 380V cable.
                                    UploadRandomImageWithJavaScript(@"C:\Patresim\toprakli", "FileSoilContinuity", "SoilContinuity");
                                }
                            }
                            else if (FormMemory == "Elektrikli Kaynak Makinası")
                            {
                                UploadRandomImageWithJavaScript(@"C:\Patresim\toprakli", "FileSoilContinuity", "SoilContinuity");
                            }

                            Thread.Sleep(1000);
                            // The submit button is found by its exact onclick text. If it is
                            // missing, the exception ends the whole run through the outer catch.
                            IWebElement btnokayreport = driver.FindElement(By.XPath("//button[@onclick=\"submitForm('Send')\"]"));
                            btnokayreport.Click();
                            // This row is written right after the click. No response from the page
                            // is checked.
                            AddLog("Kayıt başarıyla güncellendi ve gönderildi.");


                            // Rapor sayfasını kapat
                            driver.Close(); // Aktif sekmeyi kapat
                            // After Close the driver has no current window, so it must switch back
                            // before the next ctrl-click on the list tab.
                            driver.SwitchTo().Window(driver.WindowHandles.First()); // Ana pencereye geri dön
                        }

                        // Sayfayı yenile ve bekleyen işlemleri tekrar bul
                        driver.Navigate().Refresh();
                    }

                    // Tüm işlemler tamamlandıktan sonra ana pencereye geri dönmesi gereken tüm işlemler yapıldıktan sonra kapat
                    AddLog("İşlem başarıyla tamamlandı.");
                    // Quit ends the session before the using block disposes the driver.
                    driver.Quit();
                }
            }
            catch (Exception ex)
            {
                // Any exception that escapes a helper, such as a missing submit button or a wait
                // timeout, ends the run here. Remaining buttons and later passes are skipped.
                AddLog("Genel hata: " + ex.Message);
            }
        }

        /// <summary>
        /// Maps the selected unit index to a settings key: 1 gives altBirimler1, 2 gives
        /// altBirimler3, and 3 gives altBirimler2. Any other index, including 0 and -1, falls back
        /// to defaultAltBirim. Errors inside the loader are logged, not thrown, so this async void
        /// handler cannot crash the form from those cases.
        /// </summary>
        private async void cmbEkipmanAlt_OnSelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbEkipmanAlt.SelectedIndex == 1)
            {
                await LoadAltBirimFromSettingsAsync($"altBirimler1");
            }
            else if (cmbEkipmanAlt.SelectedIndex == 2)
            {
                await LoadAltBirimFromSettingsAsync($"altBirimler3");
            }
            else if (cmbEkipmanAlt.SelectedIndex == 3)
            {
                await LoadAltBirimFromSettingsAsync($"altBirimler2");

            }
            else
            {
                await LoadAltBirimFromSettingsAsync("defaultAltBirim");
            }
        }

        /// <summary>
        /// Builds name → energy type → question key → value from comma-separated lines with exactly
        /// four fields. Example: "MATKAP,ELEKTRİKLİ,5,2" stores "2" under
        /// result["MATKAP"]["ELEKTRİKLİ"]["5"]. Fields are not trimmed, other field counts are
        /// skipped, and a repeated triple keeps its last value. On a read error, whatever was
        /// parsed so far is returned.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string, string>>> LoadEquipmentQuestionsFromTxt(string filePath)
        {
            var result = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

            try
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Satırı virgülle ayır
                        var parts = line.Split(',');

                        if (parts.Length == 4)
                        {
                            string equipmentName = parts[0];  // Ekipman Adı
                            string energyType = parts[1];     // Enerji Tipi
                            string questionKey = parts[2];    // Soru Anahtarı
                            string value = parts[3];          // Değer

                            // Ekipman Adı ve Enerji Tipi anahtarlarını oluştur
                            if (!result.ContainsKey(equipmentName))
                            {
                                // The inner dictionaries are created on first sight of each name
                                // and energy type, so later lines for the same pair add to them.
                                result[equipmentName] = new Dictionary<string, Dictionary<string, string>>();
                            }

                            if (!result[equipmentName].ContainsKey(energyType))
                            {
                                result[equipmentName][energyType] = new Dictionary<string, string>();
                            }

                            // Sorular ve Değerlerini sakla
                            result[equipmentName][energyType][questionKey] = value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This goes to the console, not the log grid. A missing file therefore shows up
                // only as the "not defined" or "skipped" rows below.
                Console.WriteLine($"Dosya okuma sırasında hata oluştu: {ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// Reads the energy type from the first property selector's title and fills the question
        /// dropdowns only for the four listed types, and only when the file defines that name and
        /// type. It then always calls ChangeDropdownValuesBasedOnEquipment with the same pair. Any
        /// failure, including from that call, is logged and not rethrown.
        /// </summary>
        private void HandleDetailPageOptions(string ekipmanadi)
        {
            try
            {
                // TXT dosyasının yolunu belirle
                string txtFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "equipment_questions.txt");

                // Ekipman ve enerji tipine göre soru değerlerinin tutulduğu dosya
                var equipmentQuestions = LoadEquipmentQuestionsFromTxt(txtFilePath);

                // Properties_0_.Value elementini bul
                IWebElement propertiesValueElement = driver.FindElement(By.XPath("//button[@data-id='Properties_0_.Value']"));

                // Title özelliğini oku
                string propertiesValue = propertiesValueElement.GetAttribute("title");

                // Seçilen türe göre işlem yap
                if ((propertiesValue == "ŞARJLI" || propertiesValue == "ELEKTRİKLİ" || propertiesValue == "220V SEYYAR KABLO" || propertiesValue == "380V SEYYAR KABLO") &&
                    equipmentQuestions.ContainsKey(ekipmanadi))
                {

                    // The name must match the file's first field exactly, including case and
                    // spacing.
                    var equipmentData = equipmentQuestions[ekipmanadi];

                    // The energy type comes from the page title and must match the file's second
                    // field exactly.
                    if (equipmentData.ContainsKey(propertiesValue))
                    {

                        AddLog($"{propertiesValue} {ekipmanadi} için değerler giriliyor.");

                        // İlgili seçeneğin sorularını al
                        var questions = equipmentData[propertiesValue];

                        foreach (var question in questions)
                        {
                            // Example: question key "5" targets the element with id
                            // "Questions_5_.Option".
                            string questionId = $"Questions_{question.Key}_.Option";
                            string newValue = question.Value;

                            // SelectPicker değeri JavaScript ile güncelle
                            UpdateSelectPickerValueWithJavaScript(questionId, newValue);
                        }

                        AddLog($"{propertiesValue} {ekipmanadi} için değerler başarıyla girildi.");
                    }
                    else
                    {
                        AddLog($"{ekipmanadi} için {propertiesValue} değerleri tanımlı değil.");
                    }
                }
                else
                {
                    AddLog("Şarjlı veya Elektrikli olmayan bir seçenek ya da tanımlı olmayan ekipmanadı seçildi, işlem atlandı.");
                }

                // This runs even when no questions were filled, because the status table is keyed
                // separately by name and energy type.
                ChangeDropdownValuesBasedOnEquipment(driver, ekipmanadi, propertiesValue);
            }
            catch (Exception ex)
            {
                AddLog($"Detay sayfasındaki seçenekleri işleme alırken bir hata oluştu: {ex.Message}");
            }
        }

        /// <summary>
        /// Sets a select's value through script and dispatches a bubbling change event so that the
        /// page's own listeners react. If the value matches no option, the browser leaves no option
        /// selected. A missing element is logged, and the next question still runs.
        /// </summary>
        private void UpdateSelectPickerValueWithJavaScript(string questionId, string newValue)
        {
            try
            {
                // SelectPicker elementini bul
                IWebElement selectPickerElement = driver.FindElement(By.Id(questionId));

                // JavaScript kodu yaz ve değeri güncelle
                IJavaScriptExecutor executor = (IJavaScriptExecutor)driver;

                // The doubled braces in this interpolated string produce the literal braces of the
                // object passed to Event. Nothing is interpolated.
                string script = $@"
            arguments[0].value = arguments[1];
            var event = new Event('change', {{ 'bubbles': true }});
            arguments[0].dispatchEvent(event);
        ";

                // JavaScript kodunu çalıştır
                executor.ExecuteScript(script, selectPickerElement, newValue);

                // The script gives no feedback, so this row is written whenever ExecuteScript
                // returns without an exception.
                AddLog($"{questionId} için değer '{newValue}' olarak ayarlandı ve onchange tetiklendi.");

            }
            catch (NoSuchElementException noSuchElementEx)
            {
                AddLog($"{questionId} öğesi bulunamadı: {noSuchElementEx.Message}");
            }
            catch (Exception ex)
            {
                AddLog($"{questionId} için işlem başarısız oldu: {ex.Message}");
            }
        }

        /// <summary>
        /// Fills the filter fields, clicks Filter, and waits until the grid's processing indicator
        /// is hidden. Every error is logged and rethrown, so StartProcessGeneric stops before
        /// opening any report.
        /// </summary>
        private void FillFormAndFilter()
        {
            if (driver == null)
            {
                AddLog("Driver null, form doldurma işlemi gerçekleştirilemiyor.");
                return;
            }

            try
            {
                // Form doldurma işlemini gerçekleştir
                FillForm();

                // Filtrele butonunu bul
                IWebElement filtreButton = driver.FindElement(By.XPath("//i[@class='fa fa-search' and @title='Filtrele']"));

                // Butonun görünür ve tıklanabilir olduğundan emin ol
                WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(5));
                // The predicate checks the element found above rather than finding it again on
                // each poll.
                wait.Until(d => filtreButton.Displayed && filtreButton.Enabled);

                // Filtrele butonuna tıkla
                filtreButton.Click();

                // Sayfanın yüklenmesini bekle
                wait.Until(d => {
                    // WebDriverWait ignores NotFoundException, so if the indicator is absent,
                    // polling continues until the 5-second timeout throws.
                    IWebElement processingElement = d.FindElement(By.Id("listGrid_processing"));
                    // Both the inline style text and the computed visibility must show it hidden
                    // before the results are read.
                    return processingElement.GetAttribute("style").Contains("display: none;")
                           && !processingElement.Displayed;
                });

                // Filtreleme sonuçları geldikten sonra devam et
            }
            catch (Exception ex)
            {
                AddLog($"Form doldurma ve filtreleme işlemi sırasında hata oluştu: {ex.Message}");
                // The rethrow is what stops StartProcessGeneric. Swallowing the exception here
                // would let the run open reports from an unfiltered list.
                throw;
            }
        }

        /// <summary>
        /// Selects the expert, the optional location, the unit, the sub-unit, the form and the
        /// status by exact option text, then types both dates. The first failing step throws, and
        /// the following fields are left unset.
        /// </summary>
        private void FillForm()
        {
            if (driver == null)
            {
                AddLog("Driver null, form doldurma işlemi gerçekleştirilemiyor.");
                return;
            }

            try
            {
                // Muayene Uzmanı
                SelectDropdownOptionById("filter_createduser", comboBoxNames);

                // Lokasyon
                if (!string.IsNullOrWhiteSpace((string)comboBoxLokasyon.Invoke(() => comboBoxLokasyon.Text)))
                {
                    // Only the location is optional. Every other dropdown is selected even when
                    // its combo text is blank, and blank text fails in SelectByText.
                    SelectDropdownOptionById("filter_location", comboBoxLokasyon);
                }
                else
                {
                    AddLog("Lokasyon seçilmedi, devam ediliyor...");
                }

                // Alt Birim

                SelectDropdownOptionById("filter_equipmentunit", cmbEkipmanAlt);
                // Gives the page a second after the unit selection before the sub-unit option is
                // looked up by its text.
                Thread.Sleep(1000);
                // The sub-unit text comes from cmbAltBirim, whose list depends on the
                // cmbEkipmanAlt choice through its change handler.
                SelectDropdownOptionById("filter_equipmentunititem", cmbAltBirim);

                //Form

                SelectDropdownOptionById("filter_form", comboBoxFormlar);

                //Form Durumu

                SelectDropdownOptionById("filter_formstatus", formDurumu);

                // Tarihleri doldur
                FillDateFieldById("filter_startdate", dtpStartDate);
                // Both dates use the day.month.year format built in FillDateFieldById.
                FillDateFieldById("filter_enddate", dtpEndDate);
            }
            catch (NoSuchElementException ex)
            {
                AddLog($"Element bulunamadı: {ex.Message}");
                // Rethrowing after logging lets FillFormAndFilter log the failure again and stop
                // the run.
                throw;
            }
            catch (Exception ex)
            {
                AddLog($"Bir hata oluştu: {ex.Message}");
                throw;
            }

        }

        /// <summary>
        /// A missing element or option throws here and is not caught, so the caller decides whether
        /// the run stops.
        /// </summary>
        private void SelectDropdownOptionById(string elementId, RJComboBox comboBox)
        {
            IWebElement dropdownElement = driver.FindElement(By.Id(elementId));
            SelectElement selectElement = new SelectElement(dropdownElement);
            // Invoke returns object, so the cast unwraps the string the UI thread read from the
            // control.
            string comboBoxValue = (string)comboBox.Invoke(() => comboBox.Text); // UI thread'den değeri al
            // SelectByText needs an option with exactly this text and throws otherwise. FillForm
            // and FillFormAndFilter log and pass that on, so Filter is not clicked and the run
            // ends before it opens any report of an unfiltered list.
            selectElement.SelectByText(comboBoxValue);
            AddLog($"{elementId} dropdownu için {comboBoxValue} seçildi.");
        }

        /// <summary>
        /// Formats the picker's date as dd.MM.yyyy on the UI thread. For example, day 5 of month 3
        /// becomes "05.03." followed by the four-digit year. The field is cleared first, so the
        /// text replaces any existing value instead of being appended to it.
        /// </summary>
        private void FillDateFieldById(string elementId, RJDatePicker datePicker)
        {
            // UI-thread'e erişim için Invoke kullan
            string dateValue = (string)datePicker.Invoke(() => datePicker.Value.ToString("dd.MM.yyyy"));

            IWebElement field = driver.FindElement(By.Id(elementId));
            field.Clear();
            field.SendKeys(dateValue);
            AddLog($"{elementId} alanına {dateValue} tarihi girildi.");
        }

        /// <summary>
        /// Kills every process named chromedriver on the machine, not only ones started here. The
        /// catch is outside the loop, so one failed Kill skips the remaining processes and is
        /// logged once.
        /// </summary>
        private void CloseExistingChromeDriverProcesses()
        {
            try
            {
                Process[] chromeDriverProcesses = Process.GetProcessesByName("chromedriver");
                foreach (var process in chromeDriverProcesses)
                {
                    process.Kill();
                }
            }
            catch (Exception ex)
            {
                AddLog($"ChromeDriver kapatılırken bir hata oluştu: {ex.Message}");
            }
        }
        /// <summary>
        /// Clicks every label in the device list whose text contains the equipment name, unless it
        /// is already reported as selected. Zero matches is not an error, so the success row is
        /// logged either way.
        /// </summary>
        private void SelectDevicesByEquipmentName(string equipmentName)
        {
            try
            {
                // Ölçüm aleti listesinden isme göre seçenekleri bul
                var deviceCheckboxes = driver.FindElements(
                    By.XPath($"//div[@class='device-list']//label[contains(text(), '{equipmentName}')]")
                );

                // İlgili seçenekleri işaretle
                foreach (var checkbox in deviceCheckboxes)
                {
                    if (!checkbox.Selected)
                    {
                        checkbox.Click();
                    }
                }

                AddLog($"{equipmentName} adlı cihaz(lar) başarıyla seçildi.");
            }
            catch (Exception ex)
            {
                AddLog($"Cihaz seçimi sırasında hata oluştu: {ex.Message}");
            }
        }

        /// <summary>
        /// Writes cmbAltBirim's text to EquipmentUnit and the purpose from PurposeOfUsage.txt to
        /// PurposeOfUsage, then opens the add-device dialog and ticks matching labels. The first
        /// failing step is logged, and the later steps are skipped.
        /// </summary>
        private void SetEquipmentAndPurposeOfUsage(string ekipmanAd)
        {
            try
            {
                // EquipmentUnit ID'li inputu bul ve değiştir
                IWebElement equipmentUnitInput = driver.FindElement(By.Id("EquipmentUnit"));
                equipmentUnitInput.Clear();
                // The text is read on the UI thread through Invoke. WriteAltBirimToForm may
                // replace it later in the same report.
                equipmentUnitInput.SendKeys((string)cmbAltBirim.Invoke(() => cmbAltBirim.Text));

                // PurposeOfUsage ID'li inputu bul ve değiştir
                IWebElement purposeOfUsageInput = driver.FindElement(By.Id("PurposeOfUsage"));
                purposeOfUsageInput.Clear();

                // PurposeOfUsage.txt dosyasından ekipman adına karşılık gelen değeri al
                string purposeOfUsageValue = GetPurposeOfUsageFromTextFile(ekipmanAd);
                // If the equipment name has no entry in the file, the name itself is typed as the
                // purpose.
                purposeOfUsageInput.SendKeys(purposeOfUsageValue);

                // addDevice() işlevini çalıştır
                IWebElement addDeviceButton = driver.FindElement(By.XPath("//button[@onclick='addDevice()']"));
                addDeviceButton.Click();
                // This runs after the add-device button click, so the matching labels are searched
                // in whatever the click displays.
                SelectDevicesByEquipmentName(ekipmanAd);
                AddLog("Alt birim ve kullanım amacı başarıyla belirlendi.");
            }
            catch (Exception ex)
            {
                AddLog($"Alt birim ve kullanım amacı ayarlanırken hata oluştu: {ex.Message}");
            }
        }

        /// <summary>
        /// Looks up "name=purpose" lines, comparing the name case-insensitively after trimming. The
        /// first match wins, and lines with more than one '=' are skipped. Example: "matkap =
        /// Delme" returns "Delme" for "MATKAP". With no match, the equipment name is returned
        /// unchanged. A missing file throws, which the caller logs.
        /// </summary>
        private string GetPurposeOfUsageFromTextFile(string ekipmanAd)
        {
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PurposeOfUsage.txt");
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("PurposeOfUsage.txt dosyası bulunamadı.");
            }

            // Dosyadaki tüm satırları oku
            var lines = File.ReadAllLines(filePath);

            // İlgili ekipman adını bul ve karşılık gelen değeri döndür
            foreach (var line in lines)
            {
                var parts = line.Split('=');
                if (parts.Length == 2 && parts[0].Trim().Equals(ekipmanAd, StringComparison.OrdinalIgnoreCase))
                {
                    return parts[1].Trim(); // Değer sağdaki kısmıdır
                }
            }

            // Eğer ekipman bulunamazsa ekipman adı döndürülür
            return ekipmanAd; // Varsayılan olarak ekipmanAd kullanılabilir
        }


        // Arama sonuçlarını işleyen fonksiyon
        private void SetAltBirimFromSearchResults()
        {
            try
            {
                // Sonuç tablosunu bul (id="listGrid")
                IWebElement resultTable = driver.FindElement(By.Id("listGrid"));

                // Tablodaki tüm satırları al
                ReadOnlyCollection<IWebElement> rows = resultTable.FindElements(By.XPath("//tbody/tr"));

                // İlk geçerli satırı bul
                foreach (var row in rows)
                {
                    // Alt Birim bilgisi 9. sütunda
                    string altBirim = row.FindElement(By.XPath("td[9]")).Text;                                                                                // Alt Birim değerini hafızada sakla
                    // The break below means only the first row is read. td[9] is the row's ninth
                    // cell.
                    AddLog("Alt Birim bulundu: " + altBirim);
                    // Both catch blocks below are empty, so a table or cell that cannot be read
                    // leaves the previous pass's value in place with no log row.
                    altBirimMemory = altBirim;  // Alt Birim değeri doğrudan atanıyor
                    AddLog($"Alt Birim '{altBirimMemory}' hafızada tutuldu.");
                    break;
                }
            }
            catch (NoSuchElementException)
            {

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Stores the fifth cell of the first row in FormMemory. Any failure is swallowed, so the
        /// previous value stays and decides the XPath and upload branch for this pass.
        /// </summary>
        private void SetFormFromSearchResults()
        {
            try
            {
                // Sonuç tablosunu bul (id="listGrid")
                IWebElement resultTable = driver.FindElement(By.Id("listGrid"));
                // Tablodaki tüm satırları al
                ReadOnlyCollection<IWebElement> rows = resultTable.FindElements(By.XPath("//tbody/tr"));
                // İlk geçerli satırı bul
                foreach (var row in rows)
                {
                    // This text is compared exactly with the form names in StartProcessGeneric.
                    FormMemory = row.FindElement(By.XPath("td[5]")).Text;
                    AddLog($"Form değeri '{FormMemory}' hafızada tutuldu.");
                    break;
                }
            }
            catch{ }


        }

        // Alt birim bilgisini EquipmentUnit alanına yazan fonksiyon
        private void WriteAltBirimToForm()
        {
            // Replaces EquipmentUnit with the remembered sub-unit. An empty memory leaves the
            // value typed earlier by SetEquipmentAndPurposeOfUsage, and errors are only logged.
            try
            {
                if (!string.IsNullOrEmpty(altBirimMemory))
                {
                    // Alt birim bilgisini elementi bul ve yaz
                    IWebElement equipmentUnitElement = driver.FindElement(By.Id("EquipmentUnit"));
                    equipmentUnitElement.Clear();
                    equipmentUnitElement.SendKeys(altBirimMemory);
                    AddLog($"Alt Birim '{altBirimMemory}' EquipmentUnit alanına yazıldı.");
                }
                else
                {
                    AddLog("Hafızada alt birim bilgisi bulunamadı.");
                }
            }
            catch (NoSuchElementException ex)
            {
                AddLog("Alt birim EquipmentUnit alanına yazılırken hata oluştu: " + ex.Message);
            }
            catch (Exception ex)
            {
                // Genel hataları logla
                AddLog("Genel hata oluştu: " + ex.Message);
            }
        }

        /// <summary>
        /// Applies saved indexes from settings keys ending in "Index" to eight combos. A missing
        /// key is skipped silently, and a non-number or out-of-range index is logged. Example:
        /// "lokasyonIndex=2" with five location items selects the third item. cmbAltBirim is set
        /// before cmbEkipmanAlt, so if setting the unit raises its change handler, that handler
        /// clears and refills cmbAltBirim afterwards.
        /// </summary>
        private async void btnAutoSelect_Click(object sender, EventArgs e)
        {
            string settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");
            Dictionary<string, string[]> settings = ReadSettings(settingsFilePath);

            Dictionary<RJComboBox, string> comboBoxSettings = new Dictionary<RJComboBox, string>
    {
        { comboBoxNames, "muayeneUzmaniIndex" },
        { comboBoxLokasyon, "lokasyonIndex" },
        { cmbAltBirim, "altBirimIndex" },
        { cmbEkipmanAlt, "ekipmanAltIndex" },
        { comboBoxFormlar, "formlarIndex" },
        { formDurumu, "formDurumuIndex" },
        {cmbOlcumAletleri2, "olcumaletleriIndex2" },
        {cmbOlcumAletleri, "olcumaletleriIndex" }
    };

            foreach (var comboSetting in comboBoxSettings)
            {
                RJComboBox comboBox = comboSetting.Key;
                string settingKey = comboSetting.Value;

                if (settings.ContainsKey(settingKey))
                {
                    // An empty value array gives null from FirstOrDefault, and TryParse rejects
                    // null. Surrounding spaces left by ReadSettings are accepted by int.TryParse.
                    if (int.TryParse(settings[settingKey].FirstOrDefault(), out int index) && index >= 0 && index < comboBox.Items.Count)
                    {
                        comboBox.SelectedIndex = index;
                    }
                    else
                    {
                        AddLog($"{settingKey} için geçersiz index.");
                    }
                }
            }

        }

        /// <summary>
        /// Looks up three status codes by the exact pair of equipment name and energy type, and
        /// sets them through ChangeDropdownValues. An empty type becomes null, and no entry has a
        /// null type, so that case always takes the "not found" branch. The results are written to
        /// the console only.
        /// </summary>
        public void ChangeDropdownValuesBasedOnEquipment(IWebDriver driver, string ekipmanadi, string enerjiTipi)
        {
            var equipmentSettings = new Dictionary<(string, string), (int, int, int)>
            {
                {("AVUÇ TAŞLAMA", "ŞARJLI"), (3, 3, 3)},
                {("AVUÇ TAŞLAMA", "ELEKTRİKLİ"), (3, 1, 1)},
                {("SICAK HAVA TABANCASI", "ELEKTRİKLİ"), (3, 1, 1)},
                {("KARIŞTIRICI", "ELEKTRİKLİ"), (3, 1, 1)},
                {("KESME MAKİNASI", "ELEKTRİKLİ"), (3, 1, 1)},
                {("DARBELİ MATKAP", "ELEKTRİKLİ"), (3, 1, 1)},
                {("KIRICI", "ELEKTRİKLİ"), (3, 1, 1)},
                {("KALIPÇI TAŞLAMA", "ELEKTRİKLİ"), (3, 1, 1)},
                {("TİLKİ KUYRUĞU", "ŞARJLI"), (3, 3, 3)},
                {("TİLKİ KUYRUĞU", "ELEKTRİKLİ"), (3, 1, 1)},
                {("KIRICI-DELİCİ", "ŞARJLI"), (3, 3, 3)},
                {("KIRICI-DELİCİ", "ELEKTRİKLİ"), (3, 1, 1)},
                {("TORKLU SOMUN SIKMA", "ELEKTRİKLİ"), (3, 1, 1)},
                {("TORKLU SOMUN SIKMA", "ŞARJLI"), (3, 3, 3)},
                {("DEMİR KESME MAKİNASI", "ŞARJLI"), (3, 3, 3)},
                {("DAİRE TESTERE", "ŞARJLI"), (3, 3, 3)},
                {("DAİRE TESTERE", "ELEKTRİKLİ"), (3, 1, 1)},
                {("DEKOPAJ", "ŞARJLI"), (3, 3, 3)},
                {("ÇİVİ ÇAKMA TABANCASI", "ŞARJLI"), (3, 3, 3)},
                {("MATKAP", "ŞARJLI"), (3, 3, 3)},
                {("MATKAP", "ELEKTRİKLİ"), (3, 1, 1)},
                {("TEST CİHAZI", "ŞARJLI"), (3, 3, 3)},
                {("TEST CİHAZI", "ELEKTRİKLİ"), (3, 1, 1)},
                {("PLASTİK KAYNAK MAKİNASI", "ELEKTRİKLİ"), (1, 1, 1)},
                {("HAVA ÜFLEME MAKİNASI", "ELEKTRİKLİ"), (3, 1, 1)},
                {("BETON VİBRATÖRÜ", "ELEKTRİKLİ"), (3, 1, 1)},
                {("220V SEYYAR KABLO", "220V SEYYAR KABLO"), (1, 1, 1)},
                {("380V SEYYAR KABLO", "380V SEYYAR KABLO"), (1, 3, 3)}
            };

            // enerjitypenull gelirse iç if komoutundan geçmesine izin veriyor eğer enerji type optionlarından gelirse bu "Energytype" bunu direk atıyoruz
            enerjiTipi = string.IsNullOrEmpty(enerjiTipi) ? null : enerjiTipi;

            // Girdi anahtarını oluştur
            var key = (ekipmanadi, enerjiTipi);

            // Eğer anahtar dictionary'de varsa değerleri al
            if (equipmentSettings.ContainsKey(key))
            {
                // The tuple elements map in order to the soil, insulation and leakage dropdowns.
                var (soilValue, izoValue, leakageValue) = equipmentSettings[key];

                // ChangeDropdownValues fonksiyonunu çağırarak değerleri güncelle
                ChangeDropdownValues(driver, soilValue, izoValue, leakageValue);

                // This goes to the console, not to the log grid.
                Console.WriteLine($"{ekipmanadi} ({enerjiTipi ?? "Belirtilmemiş"}) için değerler güncellendi: Soil - {soilValue}, Izolation - {izoValue}, Leakage - {leakageValue}");
            }
            else
            {
                Console.WriteLine($"{ekipmanadi} ({enerjiTipi ?? "Belirtilmemiş"}) için tanımlı değer bulunamadı.");
            }
        }

        /// <summary>
        /// Sets the three status selects by name through script, each followed by a non-bubbling
        /// change event. The integers are written as strings. A missing select throws
        /// NoSuchElementException to the caller, and the selects after it are left unchanged.
        /// </summary>
        public void ChangeDropdownValues(IWebDriver driver, int soildeger, int izodeger, int leakagedeger)
        {
            // JavaScript çalıştırmak için IJavaScriptExecutor'a dönüştür
            IJavaScriptExecutor executor = (IJavaScriptExecutor)driver;

            // 1. SoilContinuityStatus'u seçiyoruz ve değerini değiştiriyoruz
            IWebElement soilContinuityStatus = driver.FindElement(By.Name("SoilContinuityStatus"));
            // The value is set first and the change event is dispatched afterwards, so listeners
            // see the new value.
            executor.ExecuteScript($"arguments[0].value = '{soildeger}';", soilContinuityStatus);
            executor.ExecuteScript("arguments[0].dispatchEvent(new Event('change'));", soilContinuityStatus);

            // 2. IzolationResistanceStatus'u seçiyoruz ve değerini değiştiriyoruz
            IWebElement izolationResistanceStatus = driver.FindElement(By.Name("IzolationResistanceStatus"));
            executor.ExecuteScript($"arguments[0].value = '{izodeger}';", izolationResistanceStatus);
            executor.ExecuteScript("arguments[0].dispatchEvent(new Event('change'));", izolationResistanceStatus);

            // 3. LeakageCurrentStatus'u seçiyoruz ve değerini değiştiriyoruz
            IWebElement leakageCurrentStatus = driver.FindElement(By.Name("LeakageCurrentStatus"));
            executor.ExecuteScript($"arguments[0].value = '{leakagedeger}';", leakageCurrentStatus);
            executor.ExecuteScript("arguments[0].dispatchEvent(new Event('change'));", leakageCurrentStatus);

            // İşlem tamamlandı
            Console.WriteLine("SoilContinuityStatus: " + soilContinuityStatus.GetAttribute("value"));
            Console.WriteLine("IzolationResistanceStatus: " + izolationResistanceStatus.GetAttribute("value"));
            Console.WriteLine("LeakageCurrentStatus: " + leakageCurrentStatus.GetAttribute("value"));
        }

        /// <summary>
        /// Opens the measuring-device panel if it is collapsed, then reads the first property's
        /// value. ŞARJLI adds no device. "380V SEYYAR KABLO" uses the second code, and anything
        /// else uses the first. All exceptions are logged, so the report goes on to the next step.
        /// </summary>
        private void HandleDeviceSelectionBasedOnProperties(string deviceCode, string deviceCode2)

        {
            try
            {
                // Cihaz Paneli açık mı? Doğrulama
                IWebElement devicePanel = driver.FindElement(By.Id("bg-Device"));
                string devicePanelClass = devicePanel.GetAttribute("class");

                // The panel counts as open when its class attribute contains "in".
                if (!devicePanelClass.Contains("in"))
                {
                    IWebElement deviceHeader = driver.FindElement(By.XPath("//div[@data-toggle='collapse' and @href='#bg-Device']"));
                    deviceHeader.Click();
                    AddLog("Ölçüm Cihazları paneli açıldı.");

                    // Sayfanın paneli açtığını doğrulamak için bekleme
                    WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(5));
                    // After the header click, this waits up to 5 seconds for the panel to be
                    // visible. A timeout is caught below.
                    wait.Until(ExpectedConditions.ElementIsVisible(By.Id("bg-Device")));
                }

                // Properties_0_.Value elementini bul ve değeri oku
                IWebElement propertiesValueElement = driver.FindElement(By.Id("Properties_0_.Value"));
                string propertiesValue = propertiesValueElement.GetAttribute("value");

                // ŞARJLI veya ELEKTRİKLİ durumuna göre işlem yap
                if (propertiesValue == "ŞARJLI")
                {
                    AddLog("Cihaz eklenmedi çünkü 'Şarjlı' seçildi.");
                    return;
                }
                AddLog($"'{propertiesValue}' seçildi, cihaz ekleme işlemine başlandı.");

                if (propertiesValue == "380V SEYYAR KABLO")
                {


                    // This code comes from cmbOlcumAletleri2's text.
                    SelectSpecificDeviceByCodeWithoutModal(deviceCode2);
                    AddLog($"{deviceCode2} kodlu cihaz seçildi.");

                }
                else
                {
                    // This code comes from cmbOlcumAletleri's text.
                    SelectSpecificDeviceByCodeWithoutModal(deviceCode);
                    AddLog($"'{deviceCode}' kodlu cihaz seçildi.");
                }

            }

            catch (NoSuchElementException ex)
            {
                AddLog($"Cihaz ekleme sırasında hata: {ex.Message}");
            }
            catch (WebDriverTimeoutException ex)
            {
                AddLog($"İşlem zaman aşımına uğradı: {ex.Message}");
            }
            catch (Exception ex)
            {
                AddLog($"Genel hata: {ex.Message}");
                AddLog($"Hata detayları: {ex.StackTrace}");
            }
        }
        /// <summary>
        /// Runs one script in the page. It ticks the first checkbox whose enclosing label contains
        /// the code, then posts AddDeviceForm with fetch. If no label matches, nothing is ticked,
        /// but the form is still posted. The post is asynchronous, so ExecuteScript returns before
        /// the response, and the result appears only in the browser console.
        /// </summary>
        private void SelectSpecificDeviceByCodeWithoutModal(string deviceCode)
        {
            try
            {
                IJavaScriptExecutor executor = (IJavaScriptExecutor)driver;

                // JavaScript kodunu tanımla
                string script = @"
            var checkboxes = document.querySelectorAll('input[type=checkbox]');
            for (var i = 0; i < checkboxes.length; i++) {
                var label = checkboxes[i].closest('label');
                if (label && label.textContent.includes('" + deviceCode + @"')) {
                    checkboxes[i].checked = true;
                    break;
                }
            }

            var form = document.getElementById('AddDeviceForm');
            var formData = new FormData(form);

            fetch(form.action, {
                method: 'POST',
                body: formData
            }).then(function(response) {
                return response.text();
            }).then(function(text) {
                console.log('Form başarıyla gönderildi: ', text);
            }).catch(function(error) {
                console.error('Form gönderiminde hata: ', error);
            });
        ";

                // Hazırlanan kodu çalıştır
                executor.ExecuteScript(script);

                // This is logged without waiting for the post to finish.
                AddLog($"'{deviceCode}' kodlu cihaz seçildi ve form gönderildi.");
            }
            catch (Exception ex)
            {
                AddLog($"'{deviceCode}' kodlu cihaz seçilirken hata oluştu: {ex.Message}");
            }
        }

        /// <summary>
        /// Picks one random .jpg, .png or .gif file from the top level of the folder, types its
        /// full path into the file input, clicks the upload button for the given function, and
        /// waits up to 30 seconds for the download link in that function's panel. An empty folder
        /// or a timeout is only logged.
        /// </summary>
        public void UploadRandomImageWithJavaScript(string folderPath, string fileInputId, string functionParameter)
        {
            try
            {
                // İzolasyon İÇİN Dosya seçmek için "IzolationResistance"  //Kaçak Akım için FileSoilContinuity
                IWebElement fileInput = driver.FindElement(By.Id(fileInputId));

                // Belirtilen dizindeki tüm dosyaları al
                List<string> allFiles = Directory.GetFiles(folderPath, "*.*", SearchOption.TopDirectoryOnly)
                                                 .Where(s => s.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".gif", StringComparison.OrdinalIgnoreCase))
                                                 .ToList();

                if (allFiles.Count == 0)
                {
                    throw new FileNotFoundException("Klasörde uygun resim dosyası bulunamadı.");
                }

                // Rastgele bir dosya seç
                Random random = new Random();
                // Next(count) returns 0 to count - 1, so with 4 images the index is 0, 1, 2 or 3.
                int randomIndex = random.Next(allFiles.Count);
                string randomFilePath = allFiles[randomIndex];

                // Dosya yolunu Selenium'a gönder
                fileInput.SendKeys(Path.GetFullPath(randomFilePath));
                AddLog($"'{randomFilePath}' dosyası seçildi.");

                // "Yükle" butonunu JavaScript ile tetikleme
                IJavaScriptExecutor executor = (IJavaScriptExecutor)driver;
                // The C# text \\\' becomes \' in the JavaScript string, which the CSS selector
                // reads as a quote. For "SoilContinuity", the selector matches an onclick
                // containing uploadFunctionFile('SoilContinuity').
                string script = "document.querySelector('button[onclick*=\"uploadFunctionFile(\\\\\\'" + functionParameter + "\\\\\\')\"]').click();";
                executor.ExecuteScript(script);
                AddLog("JavaScript ile dosya yüklendi ve 'Yükle' butonuna tıklandı.");

                // "İndir" butonunun görünmesini bekleme
                WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(30));
                // Example: "SoilContinuity" looks inside the element with id
                // "FSoilContinuityPanel".
                string xpath = $"//div[@id='F{functionParameter}Panel']//a[contains(@class, 'btn-success') and contains(@title, 'İndir')]";
                // A timeout here throws WebDriverTimeoutException, which is logged below. The
                // caller still submits the report.
                wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));

                AddLog("Resim başarıyla yüklendi ve 'İndir' butonu göründü.");
            }
            catch (Exception ex)
            {
                // Hata durumunu kaydet
                AddLog("Resim yükleme sırasında hata: " + ex.Message);
            }
        }

        /// <summary>
        ///  Buton Clickleri.
        /// </summary>
        /// 
        private void btnChromeAc_Click(object sender, EventArgs e)
        {
            try
            {
                // A null link is passed as an empty argument, so the browser starts without a page
                // from the user.
                string URL = userConnected.PreferredLink;

                // The debugging port matches the DebuggerAddress used in StartProcessGeneric, and
                // the separate user-data directory gives this browser its own profile.
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = @"C:\Program Files\Google\Chrome\Application\chrome.exe", // Chrome'un kurulu olduğu yol
                    ArgumentList = { "--remote-debugging-port=9222", "--user-data-dir=C:\\selenum\\ChromeProfile", URL ?? string.Empty }, // Remote Debugging Port
                    UseShellExecute = false,
                    CreateNoWindow = true, // Yeni pencere açmasını engeller
                };

                // The process handle is not kept. Closing the browser is left to the user or to
                // driver.Quit after a run.
                Process chromeProcess = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                AddLog($"Bir hata oluştu: {ex.Message}");
            }
        }

        /// <summary>
        /// Opens the application directory in Explorer. Dosyalar\settings.txt,
        /// equipment_questions.txt and PurposeOfUsage.txt are all read relative to this folder.
        /// </summary>
        private void btnKlasorAc_Click(object sender, EventArgs e)
        {
            // Uygulamanın bulunduğu klasörün yolunu al
            string folderPath = AppDomain.CurrentDomain.BaseDirectory;

            // Klasörü explorer ile aç
            Process.Start("explorer.exe", folderPath);

        }
    }
}
