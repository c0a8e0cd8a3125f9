/*
 * Drives FormTermalKamera, opened from the admin's main window, through its named controls and log
 * list. WordAutomation and ExcelWordHelper are also called directly on generated reports. xUnit
 * builds one instance per test. Its constructor saves settings.txt and Dispose restores it and
 * closes any main window that was opened, so a test that edits settings or starts the program
 * leaves nothing behind. Reload and the QR test reach private members of the form through
 * reflection.
 */
using System.Net.Http;
using System.Reflection;
using DocumentFormat.OpenXml.Packaging;
using ElroRa.Classes;
using ElroRa.RJControls;
using ElroRa.TermalView;
using ElroRa.TestAndDemo;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace ElroRa.Tests
{
    /// <summary>
    /// FormTermalKamera and its classes against the reports stand-in and the EditThermalCamera page
    /// (stubs/Server/Thermal.cs, data/thermal.json) and the headless Chromium on port 9222. Under Mono a run
    /// stops at the first user32 call; WordAutomation and ExcelWordHelper, which come after it, run on their own.
    /// </summary>
    public class ThermalTests : IDisposable
    {
        /// <summary>
        /// These are the rows the list is expected to hold after opening, in order. Open waits
        /// until the list has this many items.
        /// </summary>
        private static readonly string[] Waiting =
        {
            "QR0001, 0001, Ana Dağıtım Panosu 1", "QR0001, 0002, Kompanzasyon Panosu", "QR0004, 0003, Tali Pano 4",
        };
        private readonly string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");
        private readonly string settingsText;
        private Thread program;
        private FormMain main;

        public ThermalTests()
        {
            settingsText = File.ReadAllText(settings);
        }

        public void Dispose()
        {
            File.WriteAllText(settings, settingsText);
            // main stays null in tests that never call Open, such as the Word and upload tests.
            if (main != null)
            {
                TestEnv.OnUi(main, main.Close);
                program.Join(20000);
            }
        }

        [Fact]
        public void OpenListsTheWaitingControlsAndLogsAnAnswerThatIsHtmlOrEmpty()
        {
            var form = Open();
            // The exact order of the rows is checked, not just that they are present.
            Assert.Equal(Waiting, Items(form, "lstboxKntrlID"));

            // The same page names under other bases: the portal answers its HTML page, an unknown path nothing.
            Reload(form, "https://app.inspection.example/EXT/PKControl/EditThermalCamera/");
            // Each Reload runs the Load handler again with another base, and the log line it adds
            // is what the test waits for.
            TestEnv.WaitFor(() => Log(form).Contains("Sunucudan gelen yanıt JSON formatında değil."));
            Reload(form, "http://reports.example/yok/");
            TestEnv.WaitFor(() => Log(form).Contains("Veritabanında kontrol ID'si bulunamadı."));
            // Neither failed reload changes the rows already listed.
            Assert.Equal(Waiting, Items(form, "lstboxKntrlID"));
        }

        [Fact]
        public void StartStopsAtTheFirstWindowsCallAfterThreeTriesAndStopCancelsARun()
        {
            var form = Open();
            Click(form, "buttonRun");
            TestEnv.WaitFor(() => Log(form).Contains("Maksimum deneme sayısına ulaşıldı, işlem iptal edildi."));
            var tries = Log(form).Where(l => l.StartsWith("Hata: ")).ToArray();
            // A run is expected to try three times. Each try logs one line starting "Hata: " that
            // names FindWindow, and the last one counts 3/3.
            Assert.Equal(3, tries.Length);
            Assert.All(tries, l => Assert.Contains("FindWindow", l));
            Assert.EndsWith("Tekrar denenecek (3/3)", tries[2]);

            // Run and Stop are clicked in one UI call, so Stop arrives before the second run can
            // finish its tries.
            TestEnv.OnUi(form, () => { Find<RJButton>(form, "buttonRun").PerformClick(); Find<RJButton>(form, "buttonStop").PerformClick(); });
            TestEnv.WaitFor(() => Log(form).Contains("İşlem kullanıcı tarafından iptal edildi."));
            Assert.Contains("Durdurma işlemi başlatıldı.", Log(form));
            // Only the first run's max-tries line exists, so the cancelled run never reached its
            // third try.
            Assert.Single(Log(form), l => l.StartsWith("Maksimum"));
        }

        [Fact]
        public void StartKeepsOnlyRowsOfThreeFieldsAndEachTryNeedsTheExePathSetting()
        {
            var form = Open();
            // Removing the exePath lines makes each try fail on a missing setting. Dispose puts
            // the file back.
            File.WriteAllLines(settings, File.ReadAllLines(settings).Where(l => !l.StartsWith("exePath")));
            TestEnv.OnUi(form, () => Find<RJListBox>(form, "lstboxKntrlID").Items.Clear());
            TestEnv.OnUi(form, () => Find<RJListBox>(form, "lstboxKntrlID").Items.Add("QR0001, 0001"));
            int before = Log(form).Length;
            Click(form, "buttonRun");
            Thread.Sleep(1500);
            // A row with only two fields gives no log line within the 1.5 s wait.
            Assert.Equal(before, Log(form).Length);

            TestEnv.OnUi(form, () => Find<RJListBox>(form, "lstboxKntrlID").Items.Add("QR0001, 0001, Ana Dağıtım Panosu 1"));
            Click(form, "buttonRun");
            TestEnv.WaitFor(() => Log(form).Contains("Maksimum deneme sayısına ulaşıldı, işlem iptal edildi."));
            // Exactly three error lines appear, numbered 1/3 to 3/3. This is one run for the
            // three-field row and none for the two-field row still in the list.
            Assert.Equal(new[] { 1, 2, 3 }.Select(n => $"Hata: exePath not found in settings file. - Tekrar denenecek ({n}/3)"),
                Log(form).Where(l => l.StartsWith("Hata")));
        }

        [Fact]
        public void QrLookUpAnswersTheControlOfAReportFileNameAndNothingForAnUnknownOne()
        {
            var form = Open();
            var find = typeof(FormTermalKamera).GetMethod("FindQRCodeForFileName", BindingFlags.NonPublic | BindingFlags.Instance);
            (string, string)? LookUp(string name) => ((Task<(string, string)?>)find.Invoke(form, new object[] { name })).Result;
            // "0002" is the second field of the second waiting row, so the lookup answers that
            // row's first field with the name.
            Assert.Equal(("QR0001", "0002"), LookUp("0002"));
            Assert.Null(LookUp("9999"));
        }

        [Fact]
        public void WordAutomationGivesTheReportItsNameAsTitleAndKeepsItsBody()
        {
            string file = Report(TestEnv.NewFolder("thermal"), "0001");
            var log = new ListBox();
            // ProcessWordDocument is expected to set the title to the given name and leave the
            // body's twelve paragraphs and one table as they were.
            new WordAutomation(log).ProcessWordDocument(file, "0001");

            using (var doc = WordprocessingDocument.Open(file, false))
            {
                Assert.Equal("0001", doc.PackageProperties.Title);
                Assert.Equal(12, doc.MainDocumentPart.Document.Body.Elements<W.Paragraph>().Count());
                Assert.Single(doc.MainDocumentPart.Document.Body.Elements<W.Table>());
            }
            Assert.Equal(new[] { "0001.docx açıldı.", "0001.docx düzenlendi ve kaydedildi: 0001" }, log.Items.Cast<string>());
        }

        [Fact]
        public void UploadPutsTheReportInTheMeasuredLocationsRowOfTheControlsPage()
        {
            // Report "0003" goes to QR0004 at "Tali Pano 4", as in the third waiting row.
            string file = Report(TestEnv.NewFolder("thermal"), "0003");
            var log = new ListBox();
            new ExcelWordHelper(log).UploadWordFilesUsingExistingChrome(
                new List<string> { file }, new List<string> { "QR0004" }, new List<string> { "Tali Pano 4" }).Wait();

            using (var client = new HttpClient())
            {
                // The file stored for that control and location is fetched back and must match the
                // uploaded bytes exactly.
                var stored = client.GetByteArrayAsync("https://app.inspection.example/EXT/PKControl/ThermalFile/QR0004?location=Tali%20Pano%204").Result;
                Assert.Equal(File.ReadAllBytes(file), stored);
            }
            Assert.Equal("0003.docx yüklendi: QR0004 - Tali Pano 4", log.Items.Cast<string>().Last());
        }

        /// <summary>Signs in as admin and opens the form from the main window; waits for the list on open.</summary>
        private FormTermalKamera Open()
        {
            // Storing main and program here lets Dispose close the window and wait for the thread.
            main = TestEnv.StartAsAdmin(out program);
            Click(main, "btnFormTermalKamera");
            var form = TestEnv.WaitForForm<FormTermalKamera>(f => f.Visible);
            // The list fills after the form shows, so the wait holds until the row count matches.
            TestEnv.WaitFor(() => Items(form, "lstboxKntrlID").Length == Waiting.Length);
            return form;
        }

        private static void Reload(FormTermalKamera form, string baseUrl)
        {
            // The private base URL is swapped first, so the Load handler, invoked on the UI thread
            // with the form as sender, requests from the new base.
            typeof(FormTermalKamera).GetField("phpBaseUrl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, baseUrl);
            var load = typeof(FormTermalKamera).GetMethod("FormTermalKamera_Load", BindingFlags.NonPublic | BindingFlags.Instance);
            TestEnv.OnUi(form, () => load.Invoke(form, new object[] { form, EventArgs.Empty }));
        }

        /// <summary>A report as DL_Reporter leaves it: twelve paragraphs and a table.</summary>
        private static string Report(string folder, string name)
        {
            string file = Path.Combine(folder, name + ".docx");
            using (var doc = WordprocessingDocument.Create(file, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // The body holds paragraphs "Satır 1" to "Satır 12", followed by a one-cell table.
                var body = new W.Body(Enumerable.Range(1, 12).Select(i => new W.Paragraph(new W.Run(new W.Text("Satır " + i)))));
                body.AppendChild(new W.Table(new W.TableRow(new W.TableCell(new W.Paragraph(new W.Run(new W.Text("54,2 °C")))))));
                doc.AddMainDocumentPart().Document = new W.Document(body);
            }
            return file;
        }

        /// <summary>
        /// Single throws when the name is missing or appears twice, which fails the test at once.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => TestEnv.All<T>(parent).Single(c => c.Name == name);

        private static void Click(Control parent, string name) => TestEnv.OnUi(parent, () => Find<RJButton>(parent, name).PerformClick());

        /// <summary>
        /// The items are read on the UI thread and turned into strings so they compare with string
        /// arrays.
        /// </summary>
        private static string[] Items(FormTermalKamera form, string name) =>
            TestEnv.OnUi(form, () => Find<RJListBox>(form, name).Items.Cast<object>().Select(i => i.ToString()).ToArray());

        private static string[] Log(FormTermalKamera form) => Items(form, "listBoxLog");
    }
}
