/*
 * Exercises FormChrome, FormWeb2 and the Selenium helper classes against the portal's grounding,
 * leakage and control-list pages. xUnit builds a new instance for each test. Its constructor links
 * chromedriver.exe, copies adresyolu.txt into a fresh folder and makes that the working folder,
 * where the forms look for metin.xlsx. Dispose closes the main window, quits the test's own
 * browser and restores the folder. A test usually writes metin.xlsx with Sheet, loads a page with
 * Load and opens a form through Open. It then checks the page fields through Browser, the sheet
 * through Column, or the form's log. Click posts the button press, so a handler that shows a modal
 * dialog does not block the test; the test then answers the dialog with Answer or CloseMessage.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using ElroRa.Managers;
using ElroRa.Models;
using ElroRa.RJControls;
using ElroRa.TestAndDemo;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using Xunit;

namespace ElroRa.Tests
{
    /// <summary>
    /// The grounding fills of FormChrome and FormWeb2 and the Selenium classes, against the headless Chromium on
    /// port 9222 and the portal's measurement pages (stubs/Server/Grounding.cs). The forms read metin.xlsx and
    /// adresyolu.txt from the current folder: each test makes a new one holding them. FormWeb2 looks for
    /// chromedriver.exe beside the program.
    /// </summary>
    public class PortalTests : IDisposable
    {
        private const string Portal = "https://app.inspection-portal.example/EXT/PKControl/";
        /// <summary>
        /// A new folder for each test instance, so sheets and copied files never carry over between
        /// tests.
        /// </summary>
        private readonly string folder = TestEnv.NewFolder("portal");
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the folder from before
        /// the change made there.
        /// </summary>
        private readonly string startFolder = Environment.CurrentDirectory;
        /// <summary>
        /// Created only on first use of Browser; Dispose quits it only if it was made.
        /// </summary>
        private IWebDriver browser;
        /// <summary>
        /// program and main are set by Open; Dispose closes the window only when Open has run.
        /// </summary>
        private Thread program;
        private FormMain main;

        public PortalTests()
        {
            // FormWeb2 needs chromedriver.exe beside the program, so a link to the system driver
            // is made there.
            Link(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chromedriver.exe"));
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), "adresyolu.txt"), Path.Combine(folder, "adresyolu.txt"));
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            if (main != null)
            {
                TestEnv.OnUi(main, main.Close);
                // Waits up to 20 s for the program thread, but does not assert that it ended.
                program.Join(20000);
            }
            browser?.Quit();
            Environment.CurrentDirectory = startFolder;
        }

        [Fact]
        public void ChromeBaslatFillsTheGroundingPageFromTheCheckedColumns()
        {
            // Columns A-J are tag, location, section, relay, ln(A), opening type, G, two empty
            // columns and the measured value in J.
            Sheet(new object[] { "Pano-1", "Salon", 16, "30 mA", 16, "TMŞ", 2, null, null, 0.45 },
                  new object[] { "Pano-2", "Depo", 4, "300 mA Toroidal", 25, "C", 166, null, null, 1 },
                  new object[] { "Pano-3", "Garaj", 6, "Gövde Topraklama", null, null, 2, null, null, 3 });
            Load("Grounding");
            var form = Open<FormChrome>();
            var columns = Find<CheckedListBox>(form, "checkedListBox1");
            Click(form, "buttonDeselectAll");
            // Waits for each select/deselect to take effect before the next, since the clicks are
            // posted.
            TestEnv.WaitFor(() => TestEnv.OnUi(form, () => columns.CheckedItems.Count == 0));
            Click(form, "buttonSelectAll");
            TestEnv.WaitFor(() => TestEnv.OnUi(form, () => columns.CheckedItems.Count == 8));
            // Unchecking item 1 leaves the location column out, which is why MeasuredLocation
            // stays blank below.
            TestEnv.OnUi(form, () => columns.SetItemChecked(1, false));
            // ln(A)=16 with multiplier 5: only Pano-1 is TMŞ with ln(A) 16, so only its multiplier
            // field gets 5.
            AddMultiplier(form, "rbtnBelirliLnA", "16", "5");

            Click(form, "button1");
            // The run ends either with the driver closed or with an error line; both stop the
            // wait.
            TestEnv.WaitFor(() => Log(form).Any(l => l == "Driver kapatıldı." || l.StartsWith("Hata")), 60000);

            Assert.Contains("adresyolu.txt okundu: .", Log(form));
            Assert.Equal(3, Browser.FindElements(By.CssSelector("#groundingItemTable tbody tr")).Count);
            Assert.Equal(new[] { "PANO-1", "PANO-2", "PANO-3" }, Fields("TagName", 3));
            Assert.Equal(new[] { "", "", "" }, Fields("MeasuredLocation", 3));
            Assert.Equal(new[] { "16", "4", "6" }, Fields("ProtectiveConductorSection", 3));
            Assert.Equal(new[] { "16", "25", "" }, Fields("InA", 3));
            Assert.Equal(new[] { "TMŞ", "C", "" }, Fields("OpenningType", 3));
            // TMŞ: the TMŞ relay and the listed multiplier for its ln(A); B/C/D and blank: no relay.
            Assert.Equal(new[] { "300 mA Toroidal", "", "" }, Fields("LeakageRelayType", 3));
            Assert.Equal(new[] { "5", "", "" }, Fields("OpeningTypeMultiplier", 3));
            Assert.Equal(new[] { "10", "166", "10" }, Fields("LimitValue", 3));
            // Formatted with the current culture, since the measured value is written as the
            // program's text for 0.45.
            Assert.Equal(new[] { 0.45.ToString(), "1", "3" }, Fields("MeasuredValue", 3));
        }

        [Fact]
        public void ChromeEkleAndSilKeepTheMultiplierListByRowRangeAndSameLnA()
        {
            // Only column E (ln(A)) is filled: rows 1, 2 and 4 have 16, row 3 has 25.
            Sheet(new object[] { "A", null, null, null, 16 }, new object[] { "B", null, null, null, 16 },
                  new object[] { "C", null, null, null, 25 }, new object[] { "D", null, null, null, 16 });
            var form = Open<FormChrome>();
            AddMultiplier(form, "rbtnSatirAraligi", "16", "7", "1-3");
            // Range 1-3 with ln(A) 16 lists rows 1 and 2; row 3 has 25 and is left out.
            Assert.Equal(new[] { "satir no=1, ln(A)=16, Çarpan Değeri=7", "satir no=2, ln(A)=16, Çarpan Değeri=7" }, Fields(form));

            var list = Find<DataGridView>(form, "lstFields");
            // Selects the second entry, row 2, for button3 to delete.
            TestEnv.OnUi(form, () => { list.ClearSelection(); list.Rows[1].Selected = true; });
            Click(form, "button3");
            TestEnv.WaitFor(() => Fields(form).Length == 1);

            // Same ln(A): rows outside the ranges, and the deleted row, get the general multiplier.
            AddMultiplier(form, "rbtnBelirliLnA", "16", "5");
            Assert.Equal(new[] { "satir no=1, ln(A)=16, Çarpan Değeri=7", "satir no=4, ln(A)=16, Çarpan Değeri=5", "satir no=2, ln(A)=16, Çarpan Değeri=5" }, Fields(form));

            // A reversed range is rejected with a "Hata" message and adds nothing.
            AddMultiplier(form, "rbtnSatirAraligi", "16", "7", "3-1", "Hata");
            // An ln(A) that no row has adds nothing and is logged, so the list stays at three
            // entries.
            AddMultiplier(form, "rbtnBelirliLnA", "99", "5");
            Assert.Equal(3, Fields(form).Length);
            Assert.Contains("Belirli ln(A)=99 değeri bulunamadı.", Log(form));
        }

        [Fact]
        public void ChromeSameLnAAddsRowOneBesideAListedRowTwelve()
        {
            // Twelve rows where only rows 1 and 12 have ln(A) 16 and the rest 25.
            Sheet(Enumerable.Range(1, 12).Select(r => new object[] { "P" + r, null, null, null, r == 1 || r == 12 ? 16 : 25 }).ToArray());
            var form = Open<FormChrome>();
            AddMultiplier(form, "rbtnSatirAraligi", "16", "7", "12-12");
            AddMultiplier(form, "rbtnBelirliLnA", "16", "5");
            // Row 12 is not added twice, and row 1 is still added even though row 12 is listed.
            Assert.Equal(new[] { "satir no=12, ln(A)=16, Çarpan Değeri=7", "satir no=1, ln(A)=16, Çarpan Değeri=5" }, Fields(form));
        }

        [Fact]
        public void Web2WithoutMetinXlsxShowsTheMissingFileAndGoesOn()
        {
            var form = Open<FormWeb2>();
            Click(form, "btnStartChrome");
            // With no metin.xlsx, a message box with an empty caption shows and nothing is logged.
            CloseMessage("");
            Assert.Empty(Log(form));
        }

        [Fact]
        public void Web2TopraklamaFillsTheGroundingPageFromTheCheckedSheetColumns()
        {
            Sheet(new object[] { "T1", "Salon", 16, "30 mA", 16, "TMŞ", 5, 0.456 },
                  new object[] { "T2", "Depo", 120, "300 mA Toroidal", 0.456, "B", 10, 2 },
                  new object[] { "T3", "Garaj", 6, "Gövde Topraklama", null, null, null, 1.5 });
            Load("Grounding");
            var form = OpenWeb2WithColumns();
            // After "Satır Sayısı" the count box holds the sheet's three rows.
            Assert.Equal("3", TestEnv.OnUi(form, () => Find<RJTextBox>(form, "txtRandomCount").Text));
            // Unchecks column B, so the page's location fields stay blank.
            TestEnv.OnUi(form, () => Find<CheckedListBox>(form, "clbColumns").SetItemChecked(1, false));

            Click(form, "btnStartChrome");
            // The third row's measured value is the last one filled, so its "1.50" shows the fill
            // has finished.
            TestEnv.WaitFor(() => Browser.FindElements(By.Name("MeasuredValue2")).Count == 1 && Field("MeasuredValue2") == "1.50", 60000);

            Assert.Equal(new[] { "T1", "T2", "T3" }, Fields("TagName", 3));
            Assert.Equal(new[] { "", "", "" }, Fields("MeasuredLocation", 3));
            Assert.Equal(new[] { "16", "120", "6" }, Fields("ProtectiveConductorSection", 3));
            Assert.Equal(new[] { "30 mA", "300 mA Toroidal", "Gövde Topraklama" }, Fields("LeakageRelayType", 3));
            // 0.456 shows as 0.46, in ln(A) here and in the measured value below.
            Assert.Equal(new[] { "16", "0.46", "" }, Fields("InA", 3));
            Assert.Equal(new[] { "TMŞ", "B", "" }, Fields("OpenningType", 3));
            Assert.Equal(new[] { "5", "10", "" }, Fields("OpeningTypeMultiplier", 3));
            // The measured values come out as 0.46, 2 and 1.50: the formatting differs between the
            // rows.
            Assert.Equal(new[] { "0.46", "2", "1.50" }, Fields("MeasuredValue", 3));
        }

        [Fact]
        public void Web2KacakAkimFillsTheLeakagePage()
        {
            Sheet(new object[] { "Salon", "30 mA", 12.34, 18, "C16", "L1", "R1", "Uygun" },
                  new object[] { "Depo", "300 mA", 150, 22.5, "B10", "L2", "R2", "Uygun Değil" });
            Load("Leakage");
            var form = OpenWeb2WithColumns();

            Click(form, "btnKacakAkim");
            // The second row's result is the last field filled, so it marks the end of the run.
            TestEnv.WaitFor(() => Browser.FindElements(By.Name("Result1")).Count == 1 && Field("Result1") == "Uygun Değil", 60000);

            Assert.Equal(new[] { "Salon", "Depo" }, Fields("MeasuredLocation", 2));
            Assert.Equal(new[] { "30 mA", "300 mA" }, Fields("LeakageRole", 2));
            // 12.34 appears as 12.3, while 150 keeps no decimals.
            Assert.Equal(new[] { "12.3", "150" }, Fields("OpenningCurrent", 2));
            Assert.Equal(new[] { "18", "22.5" }, Fields("OpenningValue", 2));
            Assert.Equal(new[] { "C16", "B10" }, Fields("Otomet", 2));
            Assert.Equal(new[] { "L1", "L2" }, Fields("TestPoint", 2));
            Assert.Equal(new[] { "R1", "R2" }, Fields("RCDNo", 2));
        }

        [Fact]
        public void Web2ChromeKontrolListsTmsBcdRowsWithoutInAAndRowsWithoutIaA()
        {
            Load("Grounding");
            // Writes one value per row, adding page rows with Ekle as needed.
            Write(new[] { "TMŞ", "B", "C", "" }, "OpenningType");
            Write(new[] { "16", "", "0", "" }, "InA");
            Write(new[] { "80", "50", "", "5" }, "IaA");
            var form = Open<FormWeb2>();

            Click(form, "btnChromeKontrol");
            TestEnv.WaitFor(() => Log(form).Length == 3);

            // Rows are numbered from 1. Row 1 (TMŞ, 16, 80) passes, and row 2 (B) is reported for
            // its empty ln(A). Row 3 (C) is reported for its ln(A) of 0 and for its empty IaA. Row
            // 4 has no type and is not listed.
            Assert.Equal(new[] { "Satır 2: ln(A) değeri boş.", "Satır 3: ln(A) değeri 0.", "Satır 3: IaA değeri boş." }, Log(form));
        }

        [Fact]
        public void Web2SinirDegeriReplacesLimitValuesPairedByPosition()
        {
            Load("Grounding");
            Write(new[] { "2", "166", "2.0" }, "LimitValue");
            var form = Open<FormWeb2>();
            // Targets and new values pair by position: 2 becomes 10 and 166 becomes 80.
            TestEnv.OnUi(form, () => { Find<RJTextBox>(form, "txtTargetValue").Text = "2, 166"; Find<RJTextBox>(form, "txtNewValue").Text = "10, 80"; });

            Click(form, "btnSinirDeger");
            TestEnv.WaitFor(() => Log(form).Length == 1);
            Assert.Equal("2 öğe güncellendi.", Log(form)[0]);
            // "2.0" is not replaced by target 2, so the match is on the text, not the number.
            Assert.Equal(new[] { "10", "80", "2.0" }, Fields("LimitValue", 3));

            // One new value for two targets is refused with a length message, and nothing is
            // changed.
            TestEnv.OnUi(form, () => Find<RJTextBox>(form, "txtNewValue").Text = "20");
            Click(form, "btnSinirDeger");
            TestEnv.WaitFor(() => Log(form).Length == 2);
            Assert.Equal("Hedef ve yeni değer listelerinin uzunlukları eşit olmalıdır.", Log(form)[1]);
            ((IWebDriver)typeof(FormWeb2).GetField("driver", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Quit();
        }

        [Fact]
        public void Web2SheetEditsRewriteMetinXlsx()
        {
            // Row 1's A holds BARA and F a lowercase tmş; several cells are left empty on purpose.
            Sheet(new object[] { "Pano-BARA-1", "Salon", null, null, 16, "tmş", null, 1 },
                  new object[] { "Pano-2", null, 4, null, 25, "B", null, 2 },
                  new object[] { "Pano-3", "Depo", 6, null, null, null, null, null });
            var form = Open<FormWeb2>();

            TestEnv.OnUi(form, () => Find<RJTextBox>(form, "txtRandomCount").Text = "3");
            Click(form, "btnCheckEmptyCells");
            TestEnv.WaitFor(() => Log(form).Length == 4);
            // Only the columns named in these lines are reported, so row 1's empty D and G produce
            // no line.
            Assert.Equal(new[] { "Satır 1: C sütunu boş.", "Satır 2: B sütunu boş.", "Satır 3: E sütunu boş.", "Satır 3: H sütunu boş." }, Log(form));

            // A lowercase column letter works, and "PANO" matches "Pano", so the replace ignores
            // case.
            Edit(form, "btnReplaceText", ("txtColumnLetter", "a"), ("txtCurrentText", "PANO"), ("txtNewText", "Kutu"));
            // An empty current text with "Yok" fills only the empty cell of column B.
            Edit(form, "btnReplaceText", ("txtColumnLetter", "B"), ("txtCurrentText", ""), ("txtNewText", "Yok"));
            Assert.Equal(new[] { "Kutu-BARA-1", "Kutu-2", "Kutu-3" }, Column("A", 3));
            Assert.Equal(new[] { "Salon", "Yok", "Depo" }, Column("B", 3));

            Edit(form, "button4", ("txtColumnA", "a"), ("txtColumnC", "c"));
            // Only the row whose A holds BARA gets 120 in column C; rows 2 and 3 keep 4 and 6.
            Assert.Equal(new[] { "120", "4", "6" }, Column("C", 3));

            // The section in C sets the relay in D: 120 gives 300 mA Toroidal, 4 gives 30 mA and 6
            // gives Gövde Topraklama.
            Click(form, "btnUpdateCells");
            CloseMessage("");
            Assert.Equal(new[] { "300 mA Toroidal", "30 mA", "Gövde Topraklama" }, Column("D", 3));
        }

        [Fact]
        public void Web2CarpanButtonsWriteColumnGForTmsRowsByRangeAndByLnA()
        {
            // Column E is ln(A) and F the opening type; row 4's lowercase tmş still counts as TMŞ
            // below.
            Sheet(new object[] { null, null, null, null, 16, "TMŞ" }, new object[] { null, null, null, null, 25, "TMŞ" },
                  new object[] { null, null, null, null, 16, "B" }, new object[] { null, null, null, null, 16, "tmş" });
            var form = Open<FormWeb2>();

            Click(form, "btnUpdateGColumnBasedOnFColumn");
            Answer("Değer Girişi", "5");
            CloseMessage("");
            // Every TMŞ row gets 5 and the B row stays empty.
            Assert.Equal(new[] { "5", "5", "", "5" }, Column("G", 4));

            Click(form, "btnUpdateGColumnForFColumnInRange");
            Answer("Başlangıç Satırı Girişi", "2");
            Answer("Bitiş Satırı Girişi", "3");
            Answer("Değer Girişi", "7");
            CloseMessage("");
            // The range 2-3 sets 7 only on row 2, since row 3 is B.
            Assert.Equal(new[] { "5", "7", "", "5" }, Column("G", 4));

            Click(form, "btnUpdateGColumnBasedOnEColumn");
            Answer("Hedef Değer Girişi", "16");
            Answer("Değer Girişi", "10");
            CloseMessage("");
            // Every row whose ln(A) is 16 gets 10 whatever its type, so row 3 (B) is filled and
            // row 2 (25) keeps its 7.
            Assert.Equal(new[] { "10", "7", "10", "10" }, Column("G", 4));
        }

        [Fact]
        public async Task SeleniumServiceOfTheProgramFillsAndChecksTheGroundingPage()
        {
            Load("Grounding");
            var form = Open<FormChrome>();
            // Uses the form's own service, taken from its private field.
            var service = (ISeleniumService)typeof(FormChrome).GetField("_seleniumService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

            await service.InitializeDriverAsync(File.ReadAllText("adresyolu.txt"));
            // The loaded page starts with one row, and the call after this one grows it to three.
            Assert.Equal(1, service.GetRowCountInChrome());
            service.EqualizeRowCountInChrome(3, 1);
            Assert.Equal(3, service.GetRowCountInChrome());
            service.SetInputValue("//input[@name='InA0']", "16");
            service.SetInputValue("//input[@name='IaA0']", "80");
            service.SetInputValue("//input[@name='LimitValue1']", "2");
            Assert.Equal("16", service.GetInputValue("//input[@name='InA0']"));
            service.SetDropdownValue("//select[@name='OpenningType0']", "TMŞ");
            service.SetDropdownValue("//select[@name='OpenningType1']", "D");
            service.SetKaçakAkımRölesi(0, "300 mA Toroidal");
            service.CarpanDeger(0, "5");
            // A field that does not show is reported for its row, and the check goes on.
            ((IJavaScriptExecutor)Browser).ExecuteScript("document.getElementsByName('IaA1')[0].style.display = 'none';");
            var log = new ListBox();
            service.CheckLnAValues(log);
            // Row 2 has no ln(A) and a hidden IaA, and the check goes on to report row 3's empty
            // IaA.
            Assert.Equal(new[] { "Satır 2: ln(A) değeri boş.", "Satır 2: IaA öğesi bulunamadı.", "Satır 3: IaA değeri boş." }, log.Items.Cast<string>());

            await service.InitializeDriverAsync(File.ReadAllText("adresyolu.txt"));
            service.UpdateLimitValues("2", "10", log);
            // The fourth log entry, after the three check lines, reports the one replaced limit.
            Assert.Equal("1 öğe güncellendi.", log.Items[3]);
            // Values set before the second InitializeDriverAsync are still read afterwards, and
            // only LimitValue1 (2) was replaced by 10.
            Assert.Equal(new[] { "TMŞ", "300 mA Toroidal", "5", "", "10" }, new[] { Field("OpenningType0"), Field("LeakageRelayType0"), Field("OpeningTypeMultiplier0"), Field("LimitValue0"), Field("LimitValue1") });

            await service.InitializeDriverAsync(File.ReadAllText("adresyolu.txt"));
            service.QuitDriver();
            // After QuitDriver any further use of the service must throw.
            Assert.ThrowsAny<Exception>(() => service.GetRowCountInChrome());
        }

        [Fact]
        public void SeleniumHelperFillsRowsAndBrowserManagerFiltersTheControlList()
        {
            var wait = new WebDriverWait(Browser, TimeSpan.FromSeconds(5));
            Load("Grounding");
            // The static helpers take the browser and a 5 s wait, and address rows by index from
            // 0.
            SeleniumHelper.EqualizeRowCountInChrome(Browser, wait, 2, 1);
            SeleniumHelper.SetKaçakAkımRölesi(Browser, wait, 1, "30 mA");
            SeleniumHelper.CarpanDeger(Browser, wait, 1, "10");
            Assert.Equal(new[] { "", "30 mA" }, Fields("LeakageRelayType", 2));
            Assert.Equal(new[] { "", "10" }, Fields("OpeningTypeMultiplier", 2));

            var manager = new BrowserManager(Browser, wait);
            manager.NavigateToUrl(Portal + "EKControlList");
            manager.WaitForElementToBeVisibleById("btnFillGrid");
            TestEnv.WaitFor(() => Browser.FindElements(By.CssSelector("#filter_form option")).Count > 1);
            manager.SetDateFilter(new DateTime(2026, 12, 1), new DateTime(2026, 12, 6));
            manager.SelectDropdownOptionById("filter_form", "Topraklama Tesisatı");
            manager.ClickElementById("btnFillGrid");
            TestEnv.WaitFor(() => Browser.FindElements(By.CssSelector("#listGrid tbody tr")).Count > 0);

            // Each row's cells as text: index 2 is a dd.MM.yyyy date and index 4 the form name.
            var rows = Browser.FindElements(By.CssSelector("#listGrid tbody tr")).Select(r => r.FindElements(By.TagName("td")).Select(c => c.Text).ToArray()).ToArray();
            Assert.All(rows, r => Assert.Equal("Topraklama Tesisatı", r[4]));
            Assert.All(rows, r => Assert.InRange(DateTime.ParseExact(r[2], "dd.MM.yyyy", null), new DateTime(2026, 12, 1), new DateTime(2026, 12, 6)));
        }

        [Fact]
        public void MultiplierItemsParseToRowLnAAndMultiplierAndColumnLettersConvertBothWays()
        {
            var chrome = Open<FormChrome>();
            // Decimal commas in the item come out as dot-separated strings, and TryParseToFloat
            // reads "2,5" as 2.5f.
            string item = "satir no=12, ln(A)=2,5, Çarpan Değeri=7,5";
            Assert.Equal(new object[] { "12", "2.5", "7.5", 2.5f }, new[] {
                Call(chrome, "GetSatirNumarasiFromItem", item), Call(chrome, "GetLnAValueFromItem", item),
                Call(chrome, "GetCarpanValueFromItem", item), Call(chrome, "TryParseToFloat", "2,5", 0f) });
            // AB is 1*26 + 2 = 28, and an empty letter gives -1.
            Assert.Equal(new object[] { 1, 28, -1 }, new[] { "A", "AB", "" }.Select(l => Call(chrome, "ColumnLetterToNumber", l)));

            TestEnv.OnUi(main, () => TestEnv.All<RJButton>(main).Single(b => b.Name == "btnFormWeb2").PerformClick());
            var web2 = TestEnv.WaitForForm<FormWeb2>(f => f.Visible);
            // 0 gives an empty name, the reverse of -1 for an empty letter.
            Assert.Equal(new object[] { "Z", "AB", "" }, new[] { 26, 28, 0 }.Select(n => Call(web2, "GetExcelColumnName", n)));
            Assert.Equal(new object[] { 26, 28, -1 }, new[] { "Z", "AB", "" }.Select(l => Call(web2, "ColumnLetterToNumber", l)));
        }

        private T Open<T>() where T : Form
        {
            // StartAsAdmin fills both the main window and the program thread that Dispose later
            // uses.
            main = TestEnv.StartAsAdmin(out program);
            // The main window's button for a form is named "btn" plus the form's type name.
            TestEnv.OnUi(main, () => TestEnv.All<RJButton>(main).Single(b => b.Name == "btn" + typeof(T).Name).PerformClick());
            return TestEnv.WaitForForm<T>(f => f.Visible);
        }

        /// <summary>FormWeb2 after "Satır Sayısı", which lists the sheet's columns, all checked.</summary>
        private FormWeb2 OpenWeb2WithColumns()
        {
            var form = Open<FormWeb2>();
            var columns = Find<CheckedListBox>(form, "clbColumns");
            Click(form, "rjButton2");
            // The sheet has eight columns, A-H, and all of them must be listed and checked.
            TestEnv.WaitFor(() => TestEnv.OnUi(form, () => columns.Items.Count == 8 && columns.CheckedItems.Count == 8));
            Assert.Equal("Sütun 8: H", TestEnv.OnUi(form, () => columns.Items[7].ToString()));
            return form;
        }

        /// <summary>
        /// mode picks the radio button. With a range, the range dialog is filled and confirmed.
        /// With a message, that message box is closed.
        /// </summary>
        private void AddMultiplier(FormChrome form, string mode, string lnA, string multiplier, string range = null, string message = null)
        {
            TestEnv.OnUi(form, () =>
            {
                Find<RadioButton>(form, mode).Checked = true;
                Find<TextBox>(form, "txtLnA").Text = lnA;
                Find<TextBox>(form, "txtCarpanDegeri").Text = multiplier;
            });
            Click(form, "btnAddField");
            if (range != null)
            {
                var dialog = TestEnv.WaitForForm<Form>(f => f.Text == "Farklı Çarpan Değeri Satır Numarası Aralığı");
                TestEnv.OnUi(dialog, () => { TestEnv.All<TextBox>(dialog).Single().Text = range; TestEnv.All<Button>(dialog).Single(b => b.Text == "Tamam").PerformClick(); });
            }
            if (message != null) CloseMessage(message);
            // The form empties the ln(A) box once the add is handled, rejected adds included, so
            // this wait marks the end of the handler.
            TestEnv.WaitFor(() => TestEnv.OnUi(form, () => Find<TextBox>(form, "txtLnA").Text == ""));
        }

        private void Edit(FormWeb2 form, string button, params (string Box, string Text)[] boxes)
        {
            // The click runs on the UI thread and waits for its handler, so Column reads made
            // afterwards see the rewritten sheet.
            TestEnv.OnUi(form, () => { foreach (var b in boxes) Find<RJTextBox>(form, b.Box).Text = b.Text; });
            TestEnv.OnUi(form, () => Find<RJButton>(form, button).PerformClick());
        }

        private static void Answer(string title, string text)
        {
            var box = TestEnv.WaitForForm<Form>(f => f.Text == title && f.Visible);
            // Fills the one text box of the titled input dialog and presses its OK button.
            TestEnv.OnUi(box, () => { TestEnv.All<TextBox>(box).Single().Text = text; TestEnv.All<Button>(box).First(b => b.DialogResult == DialogResult.OK).PerformClick(); });
        }

        private static void CloseMessage(string caption)
        {
            // Matches the program's own message box by type name and caption, so an empty caption
            // needs "".
            var box = TestEnv.WaitForForm<Form>(f => f.GetType().Name == "MessageBoxForm" && f.Text == caption);
            TestEnv.CloseModal(box);
        }

        private static T Find<T>(Control form, string name) where T : Control => TestEnv.All<T>(form).Single(c => c.Name == name);

        /// <summary>Clicks without waiting for the handler, which may open a dialog.</summary>
        private static void Click(Control form, string name) => form.BeginInvoke((Action)(() => Find<RJButton>(form, name).PerformClick()));

        /// <summary>
        /// Invokes a private instance method and returns its result boxed, which the callers
        /// compare as objects.
        /// </summary>
        private static object Call(Form form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        private static string[] Log(FormChrome form) => TestEnv.OnUi(form, () =>
            Find<DataGridView>(form, "lstLog").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray());

        private static string[] Fields(FormChrome form) => TestEnv.OnUi(form, () =>
            Find<DataGridView>(form, "lstFields").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray());

        private static string[] Log(FormWeb2 form) => TestEnv.OnUi(form, () => Find<ListBox>(form, "listBoxLoglama").Items.Cast<object>().Select(o => o.ToString()).ToArray());

        /// <summary>
        /// Attaches to the Chrome on port 9222 on first use.
        /// </summary>
        private IWebDriver Browser => browser ?? (browser = new ChromeDriver(new ChromeOptions { DebuggerAddress = "127.0.0.1:9222" }));

        /// <summary>
        /// Every page is opened for record 1001.
        /// </summary>
        private void Load(string page) => Browser.Navigate().GoToUrl(Portal + page + "/1001");

        private string Field(string name)
        {
            var element = Browser.FindElement(By.Name(name));
            // A select reports its chosen option's text, any other field its value attribute.
            return element.TagName == "select" ? new SelectElement(element).SelectedOption.Text : element.GetAttribute("value");
        }

        /// <summary>
        /// Field names end in the row index from 0, so row 1 is name0.
        /// </summary>
        private string[] Fields(string name, int rows) => Enumerable.Range(0, rows).Select(i => Field(name + i)).ToArray();

        /// <summary>Types the values into the page's rows, adding rows with Ekle as needed.</summary>
        private void Write(string[] values, string name)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if (Browser.FindElements(By.Name(name + i)).Count == 0) Browser.FindElement(By.XPath("//button[contains(., 'Ekle')]")).Click();
                var element = Browser.FindElement(By.Name(name + i));
                // SendKeys adds to whatever the field already holds.
                if (element.TagName == "select") new SelectElement(element).SelectByText(values[i]);
                else element.SendKeys(values[i]);
            }
        }

        private void Sheet(params object[][] rows)
        {
            using (var book = new XLWorkbook())
            {
                var sheet = book.AddWorksheet("Sayfa1");
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        if (rows[r][c] != null) sheet.Cell(r + 1, c + 1).Value = rows[r][c] is string s ? s : (XLCellValue)Convert.ToDouble(rows[r][c]);
                // Saved into the test folder, which is also the working folder the forms read
                // from.
                book.SaveAs(Path.Combine(folder, "metin.xlsx"));
            }
        }

        private string[] Column(string letter, int rows)
        {
            using (var book = new XLWorkbook(Path.Combine(folder, "metin.xlsx")))
                return Enumerable.Range(1, rows).Select(r => book.Worksheets.First().Cell(letter + r).GetValue<string>()).ToArray();
        }

        private static void Link(string path)
        {
            // The link is made only when the file is missing, and ln -sf replaces any link at that
            // path.
            if (!File.Exists(path)) Process.Start("ln", $"-sf /usr/bin/chromedriver \"{path}\"").WaitForExit();
        }
    }
}
