/*
 * Tests the DownloadPdf form in two ways: through the running program (Open), or alone on a UI
 * thread of its own (Bare). They check its lists and search, how reports are filed, cancelling,
 * the file-name rules, reading names from the PDF text, and logging. The constructor points the
 * current folder at the program folder and reads settings.txt into a key-to-value map. It then
 * empties downloadPath and deletes targetPath, so no files carry over from an earlier test. Open
 * and Bare leave the started window and its thread in main and program, and Dispose closes them.
 * Helpers touch controls only through TestEnv.OnUi and reach private members by reflection.
 */
using System.Diagnostics;
using System.Reflection;
using ElroRa.RJControls;
using ElroRa.TestAndDemo;
using Xunit;

namespace ElroRa.Tests
{
    /// <summary>
    /// DownloadPdf ("PDF Düzenleme") against the headless Chromium on port 9222 and the portal's control list and
    /// reports (stubs/Server/Portal.cs, PortalReports.cs; the "Şube" records 2001-2021 of data/portal/controls.json).
    /// The form works in the current folder, here the program folder, whose downloadPath tests/run gives Chromium
    /// as its download folder.
    /// </summary>
    public class DownloadPdfTests : IDisposable
    {
        private static readonly string AppFolder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Captured by the field initializer, which runs before the constructor changes the current
        /// folder, so Dispose can put it back.
        /// </summary>
        private readonly string startFolder = Environment.CurrentDirectory;
        private readonly Dictionary<string, string> settings;
        private readonly string downloads;
        private readonly string reports;
        /// <summary>
        /// Set only by Open, Bare or the log test; while main stays null, Dispose has nothing to
        /// close or join.
        /// </summary>
        private Thread program;
        private Form main;

        public DownloadPdfTests()
        {
            Environment.CurrentDirectory = AppFolder;
            string driver = Path.Combine(AppFolder, "chromedriver.exe");
            // If chromedriver.exe is missing from the program folder, it is made as a link to the
            // system driver with ln -sf. WaitForExit ensures the link exists before any form
            // starts.
            if (!File.Exists(driver)) Process.Start("ln", $"-sf /usr/bin/chromedriver \"{driver}\"").WaitForExit();
            // Each line is split at its first '=' only, so a value may contain '='. Lines with no
            // '=' are dropped, and a repeated key keeps its last value: "a=1" then "a=2=3" gives a
            // = "2=3".
            settings = File.ReadAllLines(Path.Combine(AppFolder, "Dosyalar", "settings.txt")).Select(l => l.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2).GroupBy(p => p[0]).ToDictionary(g => g.Key, g => g.Last()[1]);
            // Relative settings resolve against the current folder, which was set to AppFolder
            // just above.
            downloads = Path.GetFullPath(settings["downloadPath"]);
            reports = Path.GetFullPath(settings["targetPath"]);
            Directory.CreateDirectory(downloads);
            // Only the top-level files of downloads are removed. The reports tree is deleted
            // whole, because the filing test counts every file anywhere beneath it.
            foreach (string file in Directory.GetFiles(downloads)) File.Delete(file);
            if (Directory.Exists(reports)) Directory.Delete(reports, true);
        }

        public void Dispose()
        {
            if (main != null)
            {
                // Closing runs on the UI thread. The join waits at most 20 seconds and its result
                // is not checked, so a form that stays open does not fail the test here.
                TestEnv.OnUi(main, main.Close);
                program.Join(20000);
            }
            Environment.CurrentDirectory = startFolder;
        }

        [Fact]
        public void OnOpenTheListsComeFromSettingsAndTheFormListKeepsItsChecks()
        {
            // Written in the current folder before the form opens. The test then expects the blank
            // middle line to be skipped and the other two kept in file order.
            File.WriteAllLines("defaultAltBirim.txt", new[] { "Genel Birim", "", "Dosya Birimi" });
            DownloadPdf form;
            try
            {
                form = Open();
                TestEnv.WaitFor(() => Items(form, "cmbAltBirim").SequenceEqual(new[] { "Genel Birim", "Dosya Birimi" }));
            }
            finally
            {
                // Deleted in finally so the file cannot reach later tests, even when Open or the
                // wait throws.
                File.Delete("defaultAltBirim.txt");
            }
            // Each combo must hold exactly its setting's comma-separated values, in the same
            // order.
            Assert.Equal(Values("muayeneUzmanlari"), Items(form, "cbExpert"));
            Assert.Equal(Values("lokasyonlar"), Items(form, "cbLocation"));
            Assert.Equal(Values("formDurumlari"), Items(form, "cbFormStatus"));
            string[] forms = Values("formlar");
            Assert.Equal(forms, Listed(form));
            // Index 1 of cmbEkipmanAlt switches cmbAltBirim to altBirimler1, and index 3 switches
            // it to altBirimler2.
            TestEnv.OnUi(form, () => Find<RJComboBox>(form, "cmbEkipmanAlt").SelectedIndex = 1);
            Assert.Equal(Values("altBirimler1"), Items(form, "cmbAltBirim"));
            TestEnv.OnUi(form, () => Find<RJComboBox>(form, "cmbEkipmanAlt").SelectedIndex = 3);
            Assert.Equal(Values("altBirimler2"), Items(form, "cmbAltBirim"));

            // The lower-case query must match the mixed-case form names, so the filter is expected
            // to ignore case and match substrings.
            Search(form, "tesisat");
            Assert.Equal(forms.Where(f => f.ToLower().Contains("tesisat")), Listed(form));
            Search(form, "");
            // Select-all runs on the full list, yet it must check exactly the "ictesisat" group.
            // The private selectedForms list must follow the checks, and rjButton1 must clear
            // both.
            Click(form, "btnSelectAll");
            Assert.Equal(Values("ictesisat"), Checked(form));
            Assert.Equal(Values("ictesisat"), Selected(form));
            Click(form, "rjButton1");
            Assert.Empty(Checked(form));
            Assert.Empty(Selected(form));
            string last = forms[forms.Length - 1];
            // The last form is checked by its index in the full list. It must stay checked both
            // while the search hides every other form and after the search is cleared.
            TestEnv.OnUi(form, () => Find<CheckedListBox>(form, "clbForm").SetItemChecked(forms.Length - 1, true));
            Search(form, last.ToLower());
            Assert.Equal(new[] { last }, Checked(form));
            Search(form, "");
            Assert.Equal(forms, Listed(form));
            Assert.Equal(new[] { last }, Checked(form));
        }

        [Fact]
        public void BaslatFilesTheReportsOfEachCheckedFormByItsOwnRule()
        {
            var form = Open();
            string[] forms = { "Elektrik Tesisat Genel Kontrolü", "Topraklama Tesisatı", "Yıldırımdan Korunma Tesisatı", "Pat Formu", "Konteyner Elektrik Kontrol Formu" };
            Prepare(form, forms);
            Click(form, "btnSearch");
            // Six completion lines are expected, one more than the five checked forms, within 240
            // seconds.
            TestEnv.WaitFor(() => Log(form).Count(l => l.EndsWith(": Tüm işlemler tamamlandı.")) == forms.Length + 1, 240000);

            // Folders: targetPath, the folder name chosen, the row's sub-unit, the PDF's "Ekipmanın Bölümü"; containers
            // go under "Konteyner Raporlari" by their "KONTEYNER DURUMU". The three installation forms are named by form,
            // section, QR code and control id; other forms by Pano Adı, form, QR code, sub-unit and control id.
            // 2010 repeats 2009's id, so the row of 2009 is taken twice. 2011 has no QR code and stays in downloadPath
            // until the next row of another form files it under that row's id; 2021's report has no "Pano Adı".
            string Section(int n) => n % 2 == 1 ? "ATOLYE" : "DEPO";
            // For example, n = 3 gives section ATOLYE and "IC TESISAT/GENEL BIRIM/ATOLYE/(
            // ELEKTRIK TESISAT GENEL KONTROLU )-ATOLYE-QR2003-K-2003.pdf". The suffix " (1)" marks
            // a second file with the same name.
            string Installation(string name, int n, string section, string suffix = "") =>
                $"IC TESISAT/GENEL BIRIM/{section}/( {name} )-{section}-QR{2000 + n}-K-{2000 + n}{suffix}.pdf";
            // For example, Container(18, "SAHA 1", "UYGUN DEGIL") ends in "SAHA 1/UYGUN
            // DEGIL/KONTEYNER ELEKTRIK KONTROL FORMU-SAHA 1-QR2018-K-2018.pdf".
            string Container(int n, string section, string status) =>
                $"IC TESISAT/Konteyner Raporlari/GENEL BIRIM/{section}/{status}/KONTEYNER ELEKTRIK KONTROL FORMU-{section}-QR{2000 + n}-K-{2000 + n}.pdf";
            // Records 1 to 9 and 12 of the general form are listed. 10 appears only as record 9's
            // name with " (1)", and 11 appears under row 2020's id. That makes 21 paths in all,
            // sorted ordinally so the order matches the sorted listing.
            var expected = Enumerable.Range(1, 9).Concat(new[] { 12 }).Select(n => Installation("ELEKTRIK TESISAT GENEL KONTROLU", n, Section(n)))
                .Concat(new[]
                {
                    Installation("ELEKTRIK TESISAT GENEL KONTROLU", 9, "ATOLYE", " (1)"),
                    Installation("TOPRAKLAMA TESISATI", 13, "ATOLYE"), Installation("TOPRAKLAMA TESISATI", 14, "DEPO"),
                    Installation("YILDIRIMDAN KORUNMA TESISATI", 15, "CATI"), Installation("YILDIRIMDAN KORUNMA TESISATI", 16, "DEPO"),
                    "IC TESISAT/GENEL BIRIM/ATOLYE/SUBE PANOSU 20-PAT FORMU-QR2020-GENEL BIRIM-K-2020.pdf",
                    "IC TESISAT/GENEL BIRIM/ATOLYE/SUBE PANOSU 11-Rapor-2011-K-2020.pdf",
                    "IC TESISAT/GENEL BIRIM/DEPO/-PAT FORMU-QR2021-GENEL BIRIM-K-2021.pdf",
                    Container(17, "SAHA 1", "UYGUN"), Container(18, "SAHA 1", "UYGUN DEGIL"), Container(19, "SAHA 2", "UYGUN"),
                }).OrderBy(f => f, StringComparer.Ordinal);
            // The reports prefix and its separator are cut off, leaving paths in the same
            // '/'-separated form as the expected ones.
            var filed = Directory.GetFiles(reports, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(reports.Length + 1)).OrderBy(f => f, StringComparer.Ordinal);
            Assert.Equal(expected, filed);
            // Every download must have been moved out, including record 2011's, which waited in
            // downloadPath.
            Assert.Empty(Directory.GetFiles(downloads));
            var log = Log(form);
            Assert.Contains(log, l => l.Contains("Dosya adında eksik bilgi var: form='ELEKTRIK TESISAT GENEL KONTROLU', qrCode=''"));
            // Except leaves the on-screen log lines that are missing from log.txt in the current
            // folder. None may be missing; repeated lines count only once.
            Assert.Empty(log.Except(File.ReadAllLines("log.txt")));
        }

        [Fact]
        public void DurdurCancelsTheRun()
        {
            var form = Open();
            Prepare(form, "Elektrik Tesisat Genel Kontrolü", "Topraklama Tesisatı");
            Click(form, "btnSearch");
            // Stopping waits until at least one report has been filed, so the run is cancelled
            // part-way through.
            TestEnv.WaitFor(() => Directory.Exists(reports) && Directory.GetFiles(reports, "*", SearchOption.AllDirectories).Length > 0, 60000);
            Click(form, "btnDurdur");
            TestEnv.WaitFor(() => Log(form).Any(l => l.EndsWith(": İşlem iptal edildi.")), 60000);

            // At most one more report may be filed after the first one is seen, and no completion
            // line may appear.
            Assert.InRange(Directory.GetFiles(reports, "*", SearchOption.AllDirectories).Length, 1, 2);
            Assert.DoesNotContain(Log(form), l => l.EndsWith(": Tüm işlemler tamamlandı."));
        }

        [Fact]
        public void FileNamesAreFoldedAndATakenNameGetsANumber()
        {
            var form = Bare();
            // The slash is removed, the Turkish letters are folded to plain upper-case letters,
            // and the space, hyphen and digit are kept.
            Assert.Equal("SALTODA CGIOSU-2", Call(form, "NormalizeFileName", "Şalt/Oda çğıöşü-2"));

            string folder = TestEnv.NewFolder("pdf");
            string target = Path.Combine(folder, "IC TESISAT", "GENEL BIRIM");
            // The target folders are never created by the test. Each pass reuses the same source
            // name and target name, so the second and third moves must take numbered names.
            for (int i = 0; i < 3; i++)
            {
                File.WriteAllText(Path.Combine(folder, "Rapor-1.pdf"), i.ToString());
                Call(form, "MoveFileWithNumbering", Path.Combine(folder, "Rapor-1.pdf"), target, "RAPOR");
            }
            Assert.Equal(new[] { "RAPOR (1).pdf", "RAPOR (2).pdf", "RAPOR.pdf" }, Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(n => n));
            // The third write's text shows up in "RAPOR (2).pdf", so the earlier files were not
            // overwritten.
            Assert.Equal("2", File.ReadAllText(Path.Combine(target, "RAPOR (2).pdf")));
        }

        [Fact]
        public void NamesAreReadFromThePdfTextAndAreEmptyWithoutTheLabel()
        {
            var form = Bare();
            string folder = TestEnv.NewFolder("pdf");
            // "Rapor Bilgileri" escapes the first cut (its "i" is not "İ") and is dropped after folding.
            string report = TestPdf.Write(Path.Combine(folder, "rapor.pdf"), "ELEKTRİK TESİSAT GENEL KONTROLÜ", "Ekipmanın Bölümü Şalt  Odası",
                "Pano Adı Ana Pano", "Rapor Bilgileri", "Hava Durumu Kuru");
            string bare = TestPdf.Write(Path.Combine(folder, "bos.pdf"), "ELEKTRİK TESİSAT GENEL KONTROLÜ", "Ekipman Pano 1");

            // "Ana Pano" comes back upper-case, and the double space in "Şalt  Odası" collapses to
            // one.
            Assert.Equal("ANA PANO", Call(form, "ExtractPanoAdiFromPdf", report));
            Assert.Equal("SALT ODASI", Call(form, "ExtractEkipmanBolumuFromPdf", report));
            Assert.Equal("", Call(form, "ExtractPanoAdiFromPdf", bare));
            Assert.Equal("", Call(form, "ExtractEkipmanBolumuFromPdf", bare));
            // A missing "Pano Adı" label must also write a log line that names the file.
            Assert.Contains(Log(form), l => l.EndsWith(": Pano Adı bulunamadı: " + bare));
        }

        [Fact]
        public void LogLinesArriveBeforeTheWindowExistsAndFromAWorkerWhileTheUiThreadLogs()
        {
            string file = Path.Combine(AppFolder, "Dosyalar", "settings.txt");
            string original = File.ReadAllText(file);
            // The settings are replaced by a single comment line, so the form starts with no keys.
            // The original text is written back in finally.
            File.WriteAllText(file, "# ayar yok" + Environment.NewLine);
            DownloadPdf form;
            try
            {
                main = TestEnv.StartAsAdmin(out program);
                // The click is queued with BeginInvoke and not awaited, because it leads to modal
                // message boxes that this thread has to close.
                main.BeginInvoke((Action)(() => Find<RJButton>(main, "btnDownloadPdf").PerformClick()));
                // One message from the constructor, one from Load for the missing "formlar".
                var closed = new List<Form>();
                for (int i = 0; i < 2; i++)
                {
                    // Boxes already closed are excluded, so the second wait finds the second box
                    // and not the first again.
                    var box = TestEnv.WaitForForm<Form>(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !closed.Contains(f));
                    TestEnv.CloseModal(box);
                    closed.Add(box);
                }
                form = TestEnv.WaitForForm<DownloadPdf>(f => f.Visible);
            }
            finally
            {
                File.WriteAllText(file, original);
            }
            // The line logged before the window existed must still be shown in lstLog.
            Assert.Contains(Log(form), l => l.EndsWith(": Settings dosyası okunamadı veya boş."));

            // A worker logs while the UI thread logs too.
            var log = typeof(DownloadPdf).GetMethod("LogMessage", BindingFlags.NonPublic | BindingFlags.Instance);
            TestEnv.OnUi(form, () =>
            {
                // The worker logs while the UI thread is held for a second and then logs itself.
                // Both lines must reach lstLog afterwards.
                new Thread(() => log.Invoke(form, new object[] { "işçi" })).Start();
                Thread.Sleep(1000);
                log.Invoke(form, new object[] { "arayüz" });
            });
            TestEnv.WaitFor(() => Log(form).Any(l => l.EndsWith(": işçi")));
            Assert.Contains(Log(form), l => l.EndsWith(": arayüz"));
        }

        /// <summary>
        /// Here main is the program's main window, not the DownloadPdf form; Dispose closes that
        /// main window.
        /// </summary>
        private DownloadPdf Open()
        {
            main = TestEnv.StartAsAdmin(out program);
            TestEnv.OnUi(main, () => Find<RJButton>(main, "btnDownloadPdf").PerformClick());
            return TestEnv.WaitForForm<DownloadPdf>(f => f.Visible);
        }

        /// <summary>The form alone on a UI thread of its own, for the rules it files by.</summary>
        private DownloadPdf Bare()
        {
            DownloadPdf form = null;
            // form is set from Load, so the wait ends only after the form has loaded. The thread
            // is STA because Windows Forms requires it, and it is a background thread so a form
            // left open cannot keep the test process alive.
            program = new Thread(() =>
            {
                var window = new DownloadPdf();
                window.Load += (s, e) => form = window;
                Application.Run(window);
            });
            program.SetApartmentState(ApartmentState.STA);
            program.IsBackground = true;
            program.Start();
            TestEnv.WaitFor(() => form != null && form.IsHandleCreated);
            // Setting main lets Dispose close this window and join its thread.
            main = form;
            return form;
        }

        /// <summary>The Şube records' filters and dates, the "İç Tesisat" folder, and the given forms checked.</summary>
        private static void Prepare(DownloadPdf form, params string[] forms)
        {
            TestEnv.OnUi(form, () =>
            {
                foreach (var (name, text) in new[] { ("cbExpert", "Uzman Bir"), ("cbLocation", "Şube"), ("cbFormStatus", "Onaylandı"),
                    ("cmbEkipmanAlt", "Ekipman Birimleri"), ("cmbAltBirim", "Genel Birim"), ("cbKlasorAdi", "İç Tesisat") })
                {
                    var box = Find<RJComboBox>(form, name);
                    // Each combo entry is chosen by its visible text.
                    box.SelectedIndex = box.Items.IndexOf(text);
                }
                Find<RJDatePicker>(form, "dtpStartDate").Value = new DateTime(2026, 12, 1);
                Find<RJDatePicker>(form, "dtpEndDate").Value = new DateTime(2026, 12, 31);
                var list = Find<CheckedListBox>(form, "clbForm");
                // A name that is not in the list gives index -1, which SetItemChecked rejects by
                // throwing. A renamed form therefore stops the test here.
                foreach (string name in forms) list.SetItemChecked(list.Items.IndexOf(name), true);
            });
        }

        private static void Search(DownloadPdf form, string text) => TestEnv.OnUi(form, () =>
        {
            Find<RJTextBox>(form, "txtSearch").Text = text;
            // The filter takes effect through the button click, after the text has been set.
            Find<RJButton>(form, "btnSearchForms").PerformClick();
        });

        /// <summary>
        /// Values are split at commas with no trimming.
        /// </summary>
        private string[] Values(string key) => settings[key].Split(',');

        /// <summary>
        /// Single throws when no control, or more than one control, has the name.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control => TestEnv.All<T>(form).Single(c => c.Name == name);

        private static void Click(Control form, string name) => TestEnv.OnUi(form, () => Find<RJButton>(form, name).PerformClick());

        /// <summary>
        /// A missing or overloaded method throws here, and any exception from the method itself
        /// arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(Form form, string method, params object[] args) =>
            TestEnv.OnUi(form, () => typeof(DownloadPdf).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args));

        private static string[] Items(DownloadPdf form, string name) =>
            TestEnv.OnUi(form, () => Find<RJComboBox>(form, name).Items.Cast<object>().Select(o => o.ToString()).ToArray());

        private static string[] Listed(DownloadPdf form) =>
            TestEnv.OnUi(form, () => Find<CheckedListBox>(form, "clbForm").Items.Cast<object>().Select(o => o.ToString()).ToArray());

        private static string[] Checked(DownloadPdf form) =>
            TestEnv.OnUi(form, () => Find<CheckedListBox>(form, "clbForm").CheckedItems.Cast<object>().Select(o => o.ToString()).ToArray());

        /// <summary>
        /// Reads the private selectedForms list and copies it on the UI thread.
        /// </summary>
        private static string[] Selected(DownloadPdf form) =>
            TestEnv.OnUi(form, () => ((List<string>)typeof(DownloadPdf).GetField("selectedForms", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).ToArray());

        private static string[] Log(DownloadPdf form) =>
            TestEnv.OnUi(form, () => Find<ListBox>(form, "lstLog").Items.Cast<object>().Select(o => o.ToString()).ToArray());
    }
}
