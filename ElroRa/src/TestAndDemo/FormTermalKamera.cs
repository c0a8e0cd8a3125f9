/*
 * Automates a thermal-camera reporting program through Win32 window messages, turns each result
 * into a Word report, and uploads it. On load, the form closes Word, fetches control IDs from a
 * PHP endpoint, and lists them as "value1, value2, value3" rows. Run parses those rows into three
 * parallel lists and hands them to RunMainLogic on a worker thread. For each row, that loop drives
 * the program's wizard and save dialogs, then rearranges the saved .docx with Open XML. It then
 * looks up the QR code over HTTP and uploads the file through ExcelWordHelper. Worker-thread
 * logging goes through SafeInvoke, and Stop cancels the token shared with the running loop.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ExcelDataReader;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.IO;
using ElroRa.RJForms;
using ElroRa.Classes;
using ElroRa.RJControls;
using ElroRa.TermalView;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Wordprocessing;
using WinFormsLib;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Net.Http;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;


namespace ElroRa.TestAndDemo
{
    public partial class FormTermalKamera : RJChildForm
    {
        /// <summary>
        /// Built around listBoxLog, so its own messages land in the same log as this form's.
        /// </summary>
        private ExcelWordHelper helper;
        /// <summary>
        /// Both HTTP endpoints are formed by appending a script name directly, so this value must
        /// end with '/'.
        /// </summary>
        private string phpBaseUrl;
        /// <summary>
        /// Replaced on every Run click; Stop cancels whichever source was created last.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// The log list box must exist before ExcelWordHelper is given it, so InitializeComponent
        /// runs first.
        /// </summary>
        public FormTermalKamera()
        {
            InitializeComponent();
            helper = new ExcelWordHelper(listBoxLog);
            phpBaseUrl = "http://reports.example/"; // PHP sunucu adresi

        }

        /// <summary>
        /// Closes every process with the given name, politely first and then forcibly, logging one
        /// line per process and one line if none were found.
        /// </summary>
        private void CloseAllInstances(string processName)
        {
            try
            {
                // The name is matched without the ".exe" extension, e.g. "WINWORD" or the text
                // typed into textBox1.
                Process[] processes = Process.GetProcessesByName(processName);
                foreach (Process process in processes)
                {
                    try
                    {
                        // CloseMainWindow returns false when the process has no main window or the
                        // close request could not be sent, so such processes are killed at once.
                        if (!process.CloseMainWindow())
                        {
                            process.Kill();
                        }
                        else
                        {
                            // Waits up to 5 s per process for a graceful exit; on the UI thread
                            // (from Load) this blocks the form for that time.
                            process.WaitForExit(5000);
                            if (!process.HasExited)
                            {
                                process.Kill();
                            }
                        }
                        SafeInvoke(() => listBoxLog.Items.Add($"Process {processName} (ID: {process.Id}) kapatıldı."));
                    }
                    catch (Exception ex)
                    {
                        // A failure on one process is logged and the loop moves on to the next, so
                        // one stubborn process does not stop the rest.
                        SafeInvoke(() => listBoxLog.Items.Add($"Process {process.Id} kapatılırken hata oluştu: {ex.Message}"));
                    }
                }

                if (processes.Length == 0)
                {
                    SafeInvoke(() => listBoxLog.Items.Add($"Hiçbir {processName} süreci bulunamadı."));
                }
            }
            catch (Exception ex)
            {
                // Catches errors from the process lookup itself, before any process is handled.
                SafeInvoke(() => listBoxLog.Items.Add($"Hata: {ex.Message}"));
            }
        }

        /// <summary>
        /// Runs the action on the UI thread; it is called both from event handlers and from the
        /// RunMainLogic worker, which may not touch listBoxLog directly.
        /// </summary>
        private void SafeInvoke(Action action)
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the worker waits until the log line has been added.
                Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }


        /// <summary>
        /// Snapshots the listed rows on the UI thread, then runs the whole automation on a pool
        /// thread so the form stays responsive.
        /// </summary>
        private async void buttonRun_Click(object sender, EventArgs e)
        {
            cancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = cancellationTokenSource.Token;

            try
            {
                string exeAdi = textBox1.Text;
                List<string> wordFileNamesList = new List<string>();
                List<string> qrCodesList = new List<string>();
                List<string> measuredLocationsList = new List<string>();

                foreach (var item in lstboxKntrlID.Items)
                {
                    // Rows are split on every comma, so a value that contains a comma shifts the
                    // later fields. Rows with fewer than three parts are dropped, which keeps the
                    // three lists the same length and index-aligned.
                    var values = item.ToString().Split(',');
                    if (values.Length > 2)
                    {
                        qrCodesList.Add(values[0].Trim());
                        wordFileNamesList.Add(values[1].Trim());
                        measuredLocationsList.Add(values[2].Trim());
                    }
                }

                // RunMainLogic catches its own cancellation, so the catch below is reached only if
                // the token is cancelled before the task starts.
                await Task.Run(() => RunMainLogic(exeAdi, wordFileNamesList, qrCodesList, measuredLocationsList, cancellationToken), cancellationToken);
            }
            catch (OperationCanceledException)
            {
                SafeInvoke(() => listBoxLog.Items.Add("İşlem kullanıcı tarafından iptal edildi."));
            }
            catch (Exception ex)
            {
                SafeInvoke(() => listBoxLog.Items.Add("Hata: " + ex.Message));
            }
        }

        /// <summary>
        /// Processes every row, retrying up to three times in total. A step that merely fails to
        /// find a window uses continue, which skips to the next row without counting an attempt. A
        /// thrown exception counts an attempt and restarts at the row that failed.
        /// </summary>
        private void RunMainLogic(string exeAdi, List<string> wordFileNamesList, List<string> qrCodesList, List<string> measuredLocationsList, CancellationToken cancellationToken)
        {
            int attempt = 0;
            bool success = false;
            // Index of the row the next attempt resumes from; it is updated at the top of each
            // iteration.
            int nextItem = 0;

            // success becomes true only after the for loop finishes every row.
            while (attempt < 3 && !success)
            {
                try
                {
                    // A retry goes on from the item that failed, so reports already built and
                    // uploaded during a failed attempt are not uploaded again.
                    for (int i = nextItem; i < wordFileNamesList.Count; i++)
                    {
                        nextItem = i;
                        cancellationToken.ThrowIfCancellationRequested();

                        string wordFileName = wordFileNamesList[i];
                        // Re-read every row; a missing settings file or key throws, and the throw
                        // counts as a failed attempt.
                        string exePath = GetExePathFromSettings();
                        // Closing Word first matters because the .docx saved later is opened with
                        // exclusive access.
                        CloseAllInstances("WINWORD");
                        CloseAllInstances(exeAdi);

                        // With the program's processes just closed, this usually finds nothing and
                        // the program is started below.
                        IntPtr mainHwnd = WinApiHelper.FindWindow(null, "Şablon sayfa");
                        if (mainHwnd == IntPtr.Zero)
                        {
                            // Example: exePath "C:\Tools" and exeAdi "DL_Reporter" give
                            // "C:\Tools\DL_Reporter.exe".
                            string exeFullPath = Path.Combine(exePath, exeAdi + ".exe");
                            if (File.Exists(exeFullPath))
                            {
                                Process process = new Process();
                                process.StartInfo.FileName = exeFullPath;
                                // The working directory is set to the program's folder, which is
                                // the same folder whose DCIM subfolder is read later.
                                process.StartInfo.WorkingDirectory = exePath;
                                process.Start();
                                // Waits until the new process's message loop is idle, so its
                                // window has had a chance to be created before the title search.
                                process.WaitForInputIdle();
                                SafeInvoke(() => listBoxLog.Items.Add(exeAdi + ".exe çalıştırıldı."));
                            }
                            else
                            {
                                SafeInvoke(() => listBoxLog.Items.Add(exeAdi + ".exe bulunamadı: " + exeFullPath));
                                // A missing executable skips this row with a log line and no
                                // retry.
                                continue;
                            }
                            mainHwnd = WinApiHelper.WaitForWindow(null, "Şablon sayfa", 10000);
                            if (mainHwnd == IntPtr.Zero)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            SafeInvoke(() => listBoxLog.Items.Add("Şablon sayfa penceresi zaten açık."));
                        }

                        // Second cancellation check, placed before the long chain of 10 s window
                        // waits.
                        cancellationToken.ThrowIfCancellationRequested();

                        // Descends a fixed chain of child windows (class, then caption) to reach
                        // the template list box; any level not found within 10 s skips the row.
                        IntPtr panel1Hwnd = WinApiHelper.WaitForControl(mainHwnd, "Afx:400000:0", "SkinScrollBarFrame", 10000);
                        if (panel1Hwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        IntPtr listPanelHwnd = WinApiHelper.WaitForControl(panel1Hwnd, "AfxWnd42", "LIMIT", 10000);
                        if (listPanelHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        IntPtr listBoxHwnd = WinApiHelper.WaitForControl(listPanelHwnd, "ListBox", null, 10000);
                        if (listBoxHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        // Selects the item at index 1, i.e. the second template in the list.
                        WinApiHelper.SelectListBoxItemByIndex(listBoxHwnd, 1);

                        IntPtr asistanKullanHwnd = WinApiHelper.WaitForControl(mainHwnd, "Button", "Asistanı kullanarak", 10000);
                        if (asistanKullanHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        // 0x00F5 is the message posted to every button this method presses.
                        // PostMessage does not wait, so each press is followed by a timed wait for
                        // the window it should open.
                        WinApiHelper.PostMessage(asistanKullanHwnd, 0x00F5, IntPtr.Zero, IntPtr.Zero);

                        // "#32770" is the standard Win32 dialog window class; each wizard page is
                        // found by class plus exact title.
                        IntPtr guidePage1Hwnd = WinApiHelper.WaitForWindow("#32770", "Guide page 1 of 3", 10000);
                        if (guidePage1Hwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        IntPtr nextButtonHwnd = WinApiHelper.WaitForControl(guidePage1Hwnd, "Button", "Sonraki", 10000);
                        if (nextButtonHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        WinApiHelper.PostMessage(nextButtonHwnd, 0x00F5, IntPtr.Zero, IntPtr.Zero); // Sonraki butonuna bas

                        IntPtr guidePage2Hwnd = WinApiHelper.WaitForWindow("#32770", "Guide page 2 of 3", 10000);
                        if (guidePage2Hwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        // Uses WaitForButtonInWindow rather than WaitForControl to locate this
                        // button on page 2.
                        IntPtr eklemekButtonHwnd = WinApiHelper.WaitForButtonInWindow(guidePage2Hwnd, "Button", "Eklemek", 10000);
                        if (eklemekButtonHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        WinApiHelper.PostMessage(eklemekButtonHwnd, 0x00F5, IntPtr.Zero, IntPtr.Zero); // Eklemek butonuna bas

                        // Example: wordFileName "K-17" gives "IR_K-17.jpg", the image name typed
                        // into the picture dialog.
                        string fileName = "IR_" + wordFileName + ".jpg";
                        // A short pause after pressing Eklemek, before waiting for the picture
                        // dialog.
                        Thread.Sleep(500);

                        IntPtr picSecinHwnd = WinApiHelper.WaitForWindow("#32770", "Pic seçin", 10000);
                        if (picSecinHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        IntPtr fileNameHwnd = WinApiHelper.WaitForControl(picSecinHwnd, "Edit", null, 10000);
                        if (fileNameHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        WinApiHelper.PostMessage(fileNameHwnd, 0x00F5, IntPtr.Zero, IntPtr.Zero);
                        // Allocates an unmanaged UTF-16 copy of the name for WM_SETTEXT.
                        // SendMessage is synchronous, so the buffer can be freed right after it
                        // returns.
                        IntPtr pFileName = Marshal.StringToHGlobalUni(fileName);
                        IntPtr result = WinApiHelper.SendMessage(fileNameHwnd, WinApiHelper.WM_SETTEXT, IntPtr.Zero, pFileName);
                        Marshal.FreeHGlobal(pFileName); // Belleğin serbest bırakılması
                        // WM_SETTEXT returns nonzero on success; zero means the name was not set,
                        // and the row is skipped.
                        if (result == IntPtr.Zero)
                        {
                            continue;
                        }

                        IntPtr openButtonHwnd = WinApiHelper.WaitForControl(picSecinHwnd, "Button", "&Aç", 10000);
                        if (openButtonHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        WinApiHelper.PostMessage(openButtonHwnd, 0x00F5, IntPtr.Zero, IntPtr.Zero); // Aç butonuna bas

                        // After the picture is chosen, the wizard is expected back on page 2 with
                        // the same title, so it is searched again.
                        IntPtr guidePage2HwndNext = WinApiHelper.WaitForWindow("#32770", "Guide page 2 of 3", 10000);
                        if (guidePage2HwndNext == IntPtr.Zero)
                        {
                            continue;
                        }

                        IntPtr nextButtonHwnd2 = WinApiHelper.WaitForControl(guidePage2HwndNext, "Button", "Sonraki", 10000);
                        if (nextButtonHwnd2 == IntPtr.Zero)
                        {
                            continue;
                        }

                        WinApiHelper.PostMessage(nextButtonHwnd2, 0x00F5, IntPtr.Zero, IntPtr.Zero); // Sonraki butonuna bas

                        IntPtr guidePage3Hwnd = WinApiHelper.WaitForWindow("#32770", "Guide page 3 of 3", 10000);
                        if (guidePage3Hwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        IntPtr completeButtonHwnd = WinApiHelper.WaitForControl(guidePage3Hwnd, "Button", "Tamamla", 10000);
                        if (completeButtonHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        WinApiHelper.PostMessage(completeButtonHwnd, 0x00F5, IntPtr.Zero, IntPtr.Zero); // Tamamla butonuna bas

                        // TAMAM butonunu bulma ve tıklama
                        IntPtr bilgiHwnd = WinApiHelper.WaitForWindow("#32770", "Bilgi", 10000);
                        if (bilgiHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        IntPtr tamamButtonHwnd = WinApiHelper.WaitForControl(bilgiHwnd, "Button", "Tamam", 10000);
                        if (tamamButtonHwnd == IntPtr.Zero)
                        {
                            continue;
                        }

                        WinApiHelper.PostMessage(tamamButtonHwnd, 0x00F5, IntPtr.Zero, IntPtr.Zero); // TAMAM butonuna bas

                        // "DL_Raporer - [NewTemp.rpt]" penceresini bekle
                        IntPtr dlReporerHwnd = WinApiHelper.WaitForWindow(null, "DL_Raporer - [NewTemp.rpt]", 5000);
                        // From here on, a missing window or failed step throws instead of using
                        // continue. The row is then retried and counts toward the three attempts.
                        if (dlReporerHwnd == IntPtr.Zero)
                            throw new Exception("DL_Raporer - [NewTemp.rpt] penceresi bulunamadı.");

                        // Ana menü tanıtıcısı al
                        IntPtr hMenu = WinApiHelper.GetMenu(dlReporerHwnd);
                        // Menu lookups use the handle of the report window that the wizard left
                        // open.
                        if (hMenu == IntPtr.Zero)
                            throw new Exception("Ana menü bulunamadı.");

                        // Dosya menüsü tanıtıcısı al (genellikle 0. indeks)
                        IntPtr hFileMenu = WinApiHelper.GetSubMenu(hMenu, 0);
                        if (hFileMenu == IntPtr.Zero)
                            throw new Exception("Dosya menüsü bulunamadı.");

                        // Alt menü öğesinin ID'sini al
                        int openMenuItemId = WinApiHelper.GetMenuItemID(hFileMenu, 8); // 9. alt menü öğesi (8. indeks)
                        // GetMenuItemID returns -1 when the position holds a submenu or no item,
                        // so -1 means the expected command is absent.
                        if (openMenuItemId == -1)
                            throw new Exception("Aç alt menü öğesi bulunamadı.");

                        // WM_COMMAND mesajı gönder
                        WinApiHelper.PostMessage(dlReporerHwnd, WinApiHelper.WM_COMMAND, openMenuItemId, IntPtr.Zero);

                        // "Farklı Kaydet" penceresini bekle
                        IntPtr farkliKaydetHwnd = WinApiHelper.WaitForWindow("#32770", "Farklı Kaydet", 5000);
                        if (farkliKaydetHwnd == IntPtr.Zero)
                            throw new Exception("Farklı Kaydet penceresi bulunamadı.");

                        // Metin kutusu al
                        IntPtr saveTextBoxHwnd = WinApiHelper.WaitForControl(farkliKaydetHwnd, "Edit", null, 5000);
                        if (saveTextBoxHwnd == IntPtr.Zero)
                            throw new Exception("Farklı Kaydet penceresi metin kutusu bulunamadı.");

                        // Metni temizle ve yeni metni yaz
                        WinApiHelper.SendMessage(saveTextBoxHwnd, WinApiHelper.WM_SETTEXT, IntPtr.Zero, IntPtr.Zero);
                        // Only the bare name is typed. The code later looks for
                        // exePath\DCIM\<wordFileName>.docx, so it depends on the dialog's own default
                        // folder and file type.
                        WinApiHelper.SetText(saveTextBoxHwnd, wordFileName);

                        // Kaydet butonunu al
                        IntPtr saveButtonHwnd = WinApiHelper.WaitForControl(farkliKaydetHwnd, "Button", "&Kaydet", 5000);
                        if (saveButtonHwnd == IntPtr.Zero)
                            throw new Exception("Kaydet butonu bulunamadı.");

                        // Kaydet butonuna bas
                        bool clickResultKaydet = WinApiHelper.PostMessage(saveButtonHwnd, 0x00F5, IntPtr.Zero, IntPtr.Zero);
                        // PostMessage returning false means the message could not be queued, not
                        // that the click had no effect.
                        if (!clickResultKaydet)
                            throw new Exception("Kaydet butonuna basılamadı.");

                        // "Raporu aç" penceresini bekle
                        IntPtr raporuAcHwnd = WinApiHelper.WaitForWindow(null, "Raporu aç", 10000);
                        if (raporuAcHwnd == IntPtr.Zero)
                        {
                            throw new Exception("Raporu aç penceresi bulunamadı.");
                        }

                        // "Hayır" butonunu al ve bas
                        IntPtr hayirButtonHwnd = WinApiHelper.WaitForControl(raporuAcHwnd, "Button", "&Hayır", 5000);
                        if (hayirButtonHwnd == IntPtr.Zero)
                        {
                            throw new Exception("Hayır butonu bulunamadı.");
                        }

                        // Declining the "Raporu aç" prompt keeps the program from opening the
                        // report it just saved.
                        bool clickResultHayir = WinApiHelper.PostMessage(hayirButtonHwnd, 0x00F5, IntPtr.Zero, IntPtr.Zero);
                        if (!clickResultHayir)
                        {
                            throw new Exception("Hayır butonuna basılamadı.");
                        }

                        // Hedef penceresini kapat
                        WinApiHelper.SendMessage(dlReporerHwnd, WinApiHelper.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);

                        // The close message above is sent synchronously, but the program may still
                        // be writing the file, hence the 2 s pause and the access wait below.
                        SafeInvoke(() => listBoxLog.Items.Add(wordFileName + ".docx oluşturuldu ve düzenlenecek."));
                        Thread.Sleep(2000);

                        // Resolves the saved report under the program's folder, e.g.
                        // "C:\Tools\DCIM\K-17.docx".
                        string dcimFolderPath = System.IO.Path.Combine(exePath, "DCIM");
                        string createdWordFilePath = Path.Combine(dcimFolderPath, wordFileName + ".docx");

                        // Waits up to 10 tries × 500 ms for exclusive access before the document
                        // is edited.
                        if (WaitForFileAccess(createdWordFilePath, 10, 500))
                        {
                            // Word dosyasını düzenle ve ilk tabloyu taşı
                            string createdWordFileName = wordFileName ?? "";
                            // Last cancellation point for this row; once the document is opened,
                            // editing and upload run to completion.
                            cancellationToken.ThrowIfCancellationRequested();
                            using (WordprocessingDocument wordDoc = WordprocessingDocument.Open(createdWordFilePath, true))
                            {
                                Body body = wordDoc.MainDocumentPart.Document.Body;
                                // Descendants finds the first table anywhere in the body,
                                // including inside other tables.
                                var Tables = body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Table>().ToList();

                                if (Tables.Count >= 1)
                                {
                                    // İlk tabloyu kes ve sakla
                                    var firstTable = Tables[0];
                                    // The table is deep-cloned and the original removed, so the
                                    // move leaves no duplicate. Paragraphs are counted after the
                                    // removal.
                                    var clonedTable = (DocumentFormat.OpenXml.Wordprocessing.Table)firstTable.CloneNode(true);
                                    firstTable.Remove();

                                    // 10. paragrafı bul
                                    var paragraphs = body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().ToList();
                                    // Pads the body with single-space paragraphs until at least
                                    // ten direct paragraphs exist, so index 9 is valid. E.g. 7
                                    // existing paragraphs get 3 appended.
                                    while (paragraphs.Count < 10)
                                    {
                                        // Eğer 10. paragraf yoksa, boş bir paragraf ekleyin
                                        var emptyParagraph = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new DocumentFormat.OpenXml.Wordprocessing.Run(new DocumentFormat.OpenXml.Wordprocessing.Text(" ")));
                                        body.AppendChild(emptyParagraph);
                                        paragraphs = body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().ToList();
                                    }
                                    var tenthParagraph = paragraphs[9]; // 10. paragraf (index 9)

                                    // İlk tabloyu 10. paragrafın altına yapıştır
                                    var tableProperties = clonedTable.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.TableProperties>();
                                    if (tableProperties == null)
                                    {
                                        tableProperties = new DocumentFormat.OpenXml.Wordprocessing.TableProperties();
                                        clonedTable.AppendChild(tableProperties);
                                    }

                                    var tableIndentation = tableProperties.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.TableIndentation>();
                                    if (tableIndentation == null)
                                    {
                                        tableIndentation = new DocumentFormat.OpenXml.Wordprocessing.TableIndentation();
                                        tableProperties.AppendChild(tableIndentation);
                                    }
                                    // Dxa is twentieths of a point, so 5130 indents the table by
                                    // 256.5 pt.
                                    tableIndentation.Width = 5130;
                                    tableIndentation.Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthUnitValues.Dxa;
                                    body.InsertAfter(clonedTable, tenthParagraph);

                                    // Boşluk bırakmak için sekmelerden oluşan paragraf ekle
                                    var run = new DocumentFormat.OpenXml.Wordprocessing.Run();
                                    // A paragraph of 34 tab characters goes right after the moved
                                    // table.
                                    for (int j = 0; j < 34; j++)
                                    {
                                        run.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.TabChar());
                                    }


                                    var spacerParagraph = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(run);
                                    body.InsertAfter(spacerParagraph, clonedTable);

                                    // Nothing is saved when the document has no table; the file is
                                    // still passed on to the Word step and upload below.
                                    wordDoc.MainDocumentPart.Document.Save();
                                }


                            }
                            Thread.Sleep(2000);

                            // Dosyayı aç ve düzenle
                            WordAutomation wordAutomation = new WordAutomation(listBoxLog);
                            // Receives both the full path and the bare name; the Open XML handle
                            // is closed before this call so the file is not locked.
                            wordAutomation.ProcessWordDocument(createdWordFilePath, wordFileName);

                            Thread.Sleep(1000);
                            // Ardından QR kodu bulma ve yükleme işlemleri yapılacak
                            var qrCodeAndWordFileNameTuple = FindQRCodeForFileName(createdWordFileName).Result;
                            if (qrCodeAndWordFileNameTuple == null)
                            {
                                SafeInvoke(() => listBoxLog.Items.Add("Veritabanında ilgili dosya ismi bulunamadı."));
                                // A name unknown to the database skips the upload for this row
                                // without a retry.
                                continue;
                            }

                            // The QR code comes from the server lookup; the name the server
                            // returns is not used further.
                            var (qrCode, fileNameFromDb) = qrCodeAndWordFileNameTuple.Value;

                            if (!File.Exists(createdWordFilePath))
                            {
                                SafeInvoke(() => listBoxLog.Items.Add($"Dosya {createdWordFileName} DCIM klasöründe bulunamadı."));
                                continue;
                            }

                            // Ölçülen yerin indeksini bul
                            string measuredLocation = measuredLocationsList[i];

                            helper.UploadWordFilesUsingExistingChrome(
                                new List<string> { createdWordFilePath }, // Sadece aktif olan dosyayı gönder
                                new List<string> { qrCode }, // QR kodu listesi
                                new List<string> { measuredLocation } // Ölçülen yeri ekle
                            ).Wait();

                            SafeInvoke(() => listBoxLog.Items.Add("Dosya yükleme işlemi tamamlandı."));
                        }
                        else
                        {
                            SafeInvoke(() => listBoxLog.Items.Add("Dosya başka bir işlem tarafından kullanılıyor ve zamanında serbest kalmadı."));
                        }
                    }
                    // Reached only when every row has been handled or skipped, which ends the
                    // while loop.
                    success = true;
                }
                catch (OperationCanceledException)
                {
                    SafeInvoke(() => listBoxLog.Items.Add("İşlem kullanıcı tarafından iptal edildi."));
                    // Cancellation ends the whole run without counting an attempt.
                    return;
                }
                catch (Exception ex)
                {
                    // Counts the failure; the while loop then restarts the for loop at nextItem.
                    attempt++;
                    SafeInvoke(() => listBoxLog.Items.Add($"Hata: {ex.Message} - Tekrar denenecek ({attempt}/3)"));
                    if (attempt >= 3)
                    {
                        SafeInvoke(() => listBoxLog.Items.Add("Maksimum deneme sayısına ulaşıldı, işlem iptal edildi."));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as the file opens with FileShare.None, i.e. no other handle blocks
        /// exclusive access.
        /// </summary>
        private bool WaitForFileAccess(string filePath, int maxRetries = 10, int delay = 500)
        {
            int retries = 0;
            while (retries < maxRetries)
            {
                try
                {
                    // A missing file throws FileNotFoundException, an IOException, so it is
                    // retried like a locked file. Other exception types propagate to the caller.
                    using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        return true; // Dosya erişilebilir
                    }
                }
                catch (IOException)
                {
                    // The sleep also runs after the final failed try, so the defaults spend 10 ×
                    // 500 ms = 5 s before returning false.
                    Thread.Sleep(delay); // Dosya erişilemediğinde bekle ve tekrar dene
                }
                retries++;
            }
            return false; // Dosya erişilebilir değil
        }


        /// <summary>
        /// Posts the report name as form field "fileName" and reads back a JSON object with
        /// "qrCode" and "wordFileName" keys.
        /// </summary>
        private async Task<(string qrCode, string wordFileName)?> FindQRCodeForFileName(string fileName)
        {
            using (var client = new HttpClient())
            {
                var values = new Dictionary<string, string>
        {
            { "fileName", fileName }
        };

                var content = new FormUrlEncodedContent(values);
                var response = await client.PostAsync($"{phpBaseUrl}findQRCode.php", content);
                var responseString = await response.Content.ReadAsStringAsync();

                // Only the body decides the result: an empty body gives null; otherwise both keys
                // must be present, or the dictionary indexer throws.
                if (!string.IsNullOrEmpty(responseString))
                {
                    var result = JsonConvert.DeserializeObject<Dictionary<string, string>>(responseString);
                    string qrCode = result["qrCode"];
                    string wordFileName = result["wordFileName"];
                    return (qrCode, wordFileName);
                }
            }
            return null;
        }



        /// <summary>
        /// Reads the first line starting with "exePath" from Dosyalar\settings.txt under the
        /// application base folder.
        /// </summary>
        private string GetExePathFromSettings()
        {
            var settingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");
            if (!File.Exists(settingsFilePath))
            {
                throw new FileNotFoundException("Settings file not found.");
            }

            string exePath = string.Empty;
            var settings = File.ReadAllLines(settingsFilePath);
            foreach (var setting in settings)
            {
                if (setting.StartsWith("exePath"))
                {
                    // Takes the text between the first and second '=', e.g. "exePath = C:\Tools"
                    // gives "C:\Tools". A matching line with no '=' throws
                    // IndexOutOfRangeException.
                    exePath = setting.Split('=')[1].Trim();
                    break;
                }
            }

            // Also throws when the key is present but its value is blank.
            if (string.IsNullOrEmpty(exePath))
            {
                throw new Exception("exePath not found in settings file.");
            }

            return exePath;
        }

        /// <summary>
        /// Closes Word before loading so no document is held open. It then fills the control-ID
        /// list once per form load.
        /// </summary>
        private async void FormTermalKamera_Load(object sender, EventArgs e)
        {
            // Açık olan tüm WINWORD.EXE süreçlerini kapat
            CloseAllInstances("WINWORD");

            try
            {
                List<string> qrCodeValues = await GetQRCodeValues();
                if (qrCodeValues.Any())
                {
                    // Rows are added in the "value1, value2, value3" form that Run and the
                    // double-click handler later split on commas.
                    lstboxKntrlID.Items.AddRange(qrCodeValues.ToArray());
                }
                else
                {
                    SafeInvoke(() => listBoxLog.Items.Add("Veritabanında kontrol ID'si bulunamadı."));
                }
            }
            catch (Exception ex)
            {
                // Also catches network errors and missing value keys from GetQRCodeValues, which
                // does not handle those itself.
                SafeInvoke(() => listBoxLog.Items.Add("Hata: " + ex.Message));
            }
        }

        /// <summary>
        /// Fetches a JSON array of objects and turns each into one "value1, value2, value3" string.
        /// </summary>
        private async Task<List<string>> GetQRCodeValues()
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync($"{phpBaseUrl}termalkontrol.php");
                var responseString = await response.Content.ReadAsStringAsync();

                // JSON içeriğini HTML mi yoksa JSON mu kontrol et
                if (responseString.StartsWith("<"))
                {
                    // A body starting with "<" is treated as an HTML page, such as a server error
                    // page, rather than data.
                    SafeInvoke(() => listBoxLog.Items.Add("Sunucudan gelen yanıt JSON formatında değil."));
                    return new List<string>();
                }

                if (!string.IsNullOrEmpty(responseString))
                {
                    try
                    {
                        var result = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);
                        var values = new List<string>();
                        foreach (var item in result)
                        {
                            // Virgülle ayırarak ekleme yap
                            string combinedValue = $"{item["value1"]}, {item["value2"]}, {item["value3"]}";
                            values.Add(combinedValue);
                        }
                        return values;
                    }
                    catch (JsonException ex)
                    {
                        SafeInvoke(() => listBoxLog.Items.Add("JSON parse hatası: " + ex.Message));
                    }
                }
            }
            // Reached on an empty body or a JSON parse error; callers treat an empty list as "no
            // IDs found".
            return new List<string>();
        }
        /// <summary>
        /// Starts Chrome with remote debugging on port 9222 and a fixed profile folder, the same
        /// flags the two URL-opening handlers use.
        /// </summary>
        private void ChromeAc_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = @"C:\Program Files\Google\Chrome\Application\chrome.exe",
                    Arguments = "--remote-debugging-port=9222 --user-data-dir=C:\\selenum\\ChromeProfile",
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                // Failure to start Chrome, for example when it is not at the fixed install path,
                // is shown in a message box.
                Process process = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the edit page for the ID typed into txtBoxKontrolID in the same Chrome profile.
        /// </summary>
        private void rjButton1_Click(object sender, EventArgs e)
        {
            try
            {
                string InputID = txtBoxKontrolID.Text;
                // URL'yi oluştur
                string url = $"https://app.inspection.example/EXT/PKControl/EditThermalCamera/{Uri.EscapeDataString(InputID)}";

                // Girilen ID ile oluşturulan URL'nin chrome tarayıcısında açılmasını sağlayan işlem
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = @"C:\Program Files\Google\Chrome\Application\chrome.exe",
                    Arguments = "--remote-debugging-port=9222 --user-data-dir=C:\\selenum\\ChromeProfile " + url,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                Process process = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message);
            }
        }

        /// <summary>
        /// Only signals the token; RunMainLogic stops at its next cancellation check, not in the
        /// middle of a window wait or an upload.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Null until Run has been clicked at least once.
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
                SafeInvoke(() => listBoxLog.Items.Add("Durdurma işlemi başlatıldı."));
            }
        }

        private void lstboxKntrlID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Kullanıcı listede bir öğeye çift tıklarsa chrome tarayıcısının açılmasını sağlayan kod bloğu
            if (lstboxKntrlID.SelectedItem != null)
            {
                string selectedItem = lstboxKntrlID.SelectedItem.ToString();
                // Takes the first comma-separated field of the row, e.g. "QR123, K-17, Pano A"
                // gives "QR123".
                string qrCodeValue = selectedItem.Split(',')[0].Trim();

                try
                {
                    // URL'yi oluştur
                    string url = $"https://app.inspection.example/EXT/PKControl/EditThermalCamera/{Uri.EscapeDataString(qrCodeValue)}";

                    // Chrome'u aç ve URL'yi yönlendir
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = @"C:\Program Files\Google\Chrome\Application\chrome.exe",
                        Arguments = "--remote-debugging-port=9222 --user-data-dir=C:\\selenum\\ChromeProfile " + url,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    };

                    Process process = Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Bir hata oluştu: " + ex.Message);
                }
            }
        }
    }
}
