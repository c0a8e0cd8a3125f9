/*
 * Drives FormPat end to end through reflection. Each test starts the program, signs in as admin
 * and opens the form from the main window. It then presses the form's private buttons and sets its
 * combo boxes and date pickers on the UI thread. Results are read back from the form's log grid
 * and from the portal's JSON record endpoint. Browse points the Chrome at port 9222 at a page
 * before a run. Tests that change the working folder or settings.txt put them back in finally
 * blocks, so a failing assert does not leak into the next test.
 */
using System.Net.Http;
using System.Reflection;
using ElroRa.Models;
using ElroRa.RJControls;
using ElroRa.TestAndDemo;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

namespace ElroRa.Tests
{
    /// <summary>
    /// FormPat ("Pat İşlemleri") against headless Chromium and the portal stand-in: the control list and the
    /// PAT detail page (stubs/Server/PatDetail.cs) with records 7001-7007 of data/portal/controls.json.
    /// </summary>
    public class PatTests
    {
        /// <summary>
        /// Base address that Record, AssertPhoto and the detail-page test append Record/, File/ and
        /// Detail/ paths to.
        /// </summary>
        private const string Portal = "https://app.inspection-portal.example/EXT/PKControl/";
        /// <summary>
        /// settings.txt beside the test binaries; the empty-key test rewrites it and restores the
        /// saved text afterwards.
        /// </summary>
        private static readonly string Settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dosyalar", "settings.txt");

        [Fact]
        public void KaydetGonderFillsAndSendsEachListedRecordAndDurdurStopsAfterThePass()
        {
            // Kept so the finally block can restore the working folder, which the relative photo
            // folders below depend on.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = TestEnv.NewFolder("pat");
            // The job takes its photos from the Windows folders it names; under Mono they are folders of the working
            // folder named so, which Directory.Move makes (file writes would read the backslashes as separators).
            var photos = new Dictionary<string, byte[]>();
            // Each folder gets a notes.txt that is no photo and a .jpg whose bytes are kept, so
            // AssertPhoto can check that the .jpg, not the text file, was uploaded byte for byte.
            foreach (var folder in new[] { "topraksiz", "toprakli" })
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "notes.txt"), "no photo");
                photos[folder] = System.Text.Encoding.UTF8.GetBytes("photo from " + folder);
                File.WriteAllBytes(Path.Combine(folder, folder + ".jpg"), photos[folder]);
                Directory.Move(folder, @"C:\Patresim\" + folder);
            }
            try
            {
                WithPat((pat, user) =>
                {
                    // The null body only navigates Chrome to the user's preferred link before the
                    // run starts.
                    Browse(user.PreferredLink, null);
                    // Fills every combo from the settings indexes (see the third test), before the
                    // dates below are overridden.
                    Click(pat, "btnAutoSelect");
                    TestEnv.OnUi(pat, () =>
                    {
                        // The fixed December range replaces the Load defaults of one month back to
                        // today.
                        Field<RJDatePicker>(pat, "dtpStartDate").Value = new DateTime(2026, 12, 1);
                        Field<RJDatePicker>(pat, "dtpEndDate").Value = new DateTime(2026, 12, 31);
                    });
                    // Each pair is a form name and how many records it must send: 2 + 2 + 1 = 5,
                    // one for each of records 7001-7005.
                    foreach (var (form, records) in new[] { ("Elektrikli El Aletleri", 2), ("Seyyar Kablo", 2), ("Elektrikli Kaynak Makinası", 1) })
                    {
                        // Only log rows added after this point count for the pass, since the grid
                        // keeps the earlier passes' rows.
                        int from = Log(pat).Length;
                        TestEnv.OnUi(pat, () => Field<RJComboBox>(pat, "comboBoxFormlar").SelectedItem = form);
                        Click(pat, "btnStart");
                        string end = "İşlem başarıyla tamamlandı.";
                        if (form == "Seyyar Kablo")
                        {
                            // Durdur is pressed only after the first cable record is sent; the
                            // pass still sends its second record, so the stop takes effect after
                            // the pass.
                            TestEnv.WaitFor(() => Log(pat).Skip(from).Contains("Kayıt başarıyla güncellendi ve gönderildi."), 60000);
                            Click(pat, "btnDurdur");
                            end = "Tüm işlemler başarıyla durduruldu.";
                        }
                        // A "Genel hata" row also ends the wait, so an error fails the count
                        // assert below instead of timing out.
                        TestEnv.WaitFor(() => Log(pat).Skip(from).Any(l => l == end || l.StartsWith("Genel hata")), 90000);
                        var log = Log(pat).Skip(from).ToArray();
                        Assert.Equal(records, log.Count(l => l == "Kayıt başarıyla güncellendi ve gönderildi."));
                        // Only the stopped pass may log the cancel line; the other two forms must
                        // not.
                        Assert.Equal(form == "Seyyar Kablo", log.Contains("İşlem iptal edildi."));
                    }
                });

                var matkap = Record("7001");
                Assert.Equal("Onay Bekliyor", (string)matkap["FormStatus"]);
                Assert.Equal("Send", (string)matkap["Detail"]["SubmitType"]);
                Assert.Equal("Genel Birim", (string)matkap["Detail"]["EquipmentUnit"]);
                Assert.Equal("Delme", (string)matkap["Detail"]["PurposeOfUsage"]);
                // Six questions for a mains drill, compared with equipment_questions.txt in key
                // order.
                AssertAnswers(matkap, "MATKAP", "ELEKTRİKLİ", 6);
                // Order is soil continuity, insulation resistance, leakage current, as
                // AssertStatuses expects.
                AssertStatuses(matkap, "3", "1", "1");
                Assert.Equal(new[] { "Ölçüm Aleti 1" }, matkap["Detail"]["Devices"].Values<string>());
                // A MATKAP record carries its insulation photo from the topraksiz folder.
                AssertPhoto(matkap, "IzolationResistance", "topraksiz.jpg", photos["topraksiz"]);

                var grinder = Record("7002");
                AssertAnswers(grinder, "AVUÇ TAŞLAMA", "ŞARJLI", 6);
                AssertStatuses(grinder, "3", "3", "3");
                // A battery grinder gets no device and no insulation photo, only answers and
                // statuses.
                Assert.Null(grinder["Detail"]["Devices"]);
                Assert.Null(grinder["Detail"]["FileIzolationResistance"]);

                var cable220 = Record("7003");
                // Cable forms have four questions, not six.
                AssertAnswers(cable220, "220V SEYYAR KABLO", "220V SEYYAR KABLO", 4);
                AssertStatuses(cable220, "1", "1", "1");
                Assert.Equal(new[] { "Ölçüm Aleti 1" }, cable220["Detail"]["Devices"].Values<string>());
                AssertPhoto(cable220, "SoilContinuity", "toprakli.jpg", photos["toprakli"]);

                var cable380 = Record("7004");
                // The 380V cable takes the second device list's choice, Ölçüm Aleti 3, where the
                // 220V cable takes Ölçüm Aleti 1.
                AssertStatuses(cable380, "1", "3", "3");
                Assert.Equal(new[] { "Ölçüm Aleti 3" }, cable380["Detail"]["Devices"].Values<string>());
                // With no soil continuity photo the file field stays absent.
                Assert.Null(cable380["Detail"]["FileSoilContinuity"]);

                // A welding machine's name is no energy type: no answers and no statuses, but a device and a photo.
                var welder = Record("7005");
                Assert.Equal("Send", (string)welder["Detail"]["SubmitType"]);
                Assert.Equal("Gazaltı kaynağı", (string)welder["Detail"]["PurposeOfUsage"]);
                // An empty first answer shows that none of the questions was answered.
                Assert.Equal("", (string)welder["Detail"]["Questions[0].Option"]);
                AssertStatuses(welder, "", "", "");
                Assert.Equal(new[] { "Ölçüm Aleti 1" }, welder["Detail"]["Devices"].Values<string>());
                AssertPhoto(welder, "SoilContinuity", "toprakli.jpg", photos["toprakli"]);

                // Another expert's records are filtered out and stay as they were.
                foreach (var id in new[] { "7006", "7007" })
                {
                    // Record is fetched twice, so each assert reads the portal's current state.
                    Assert.Equal("Taslak", (string)Record(id)["FormStatus"]);
                    Assert.Null(Record(id)["Detail"]["SubmitType"]);
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void AFilterThePageDoesNotListEndsTheRunBeforeAnyReportAndASecondStartWaitsForTheFirst()
        {
            // Both clicks run in one UI-thread call, so the second lands while the first run is
            // still going and must be refused with the "Çalışan bir işlem var" line.
            WithPat((pat, user) =>
            {
                Browse(user.PreferredLink, null);
                Click(pat, "btnAutoSelect");
                TestEnv.OnUi(pat, () =>
                {
                    Field<RJComboBox>(pat, "comboBoxLokasyon").Text = "Olmayan Lokasyon";
                    Field<RJButton>(pat, "btnStart").PerformClick();
                    Field<RJButton>(pat, "btnStart").PerformClick();
                });
                TestEnv.WaitFor(() => Log(pat).Any(l => l.StartsWith("Genel hata")), 60000);

                var log = Log(pat);
                Assert.Contains("Çalışan bir işlem var, yeni işlem başlatılmadı.", log);
                // The one run ends at the location the page does not list, before it reads the list.
                Assert.Single(log, l => l.StartsWith("Genel hata"));
                // The last log line is the error, and it names the location the page lacks.
                Assert.Contains("Olmayan Lokasyon", log.Last());
                // No "Alt Birim bulundu" row means the run stopped before the unit step.
                Assert.DoesNotContain(log, l => l.StartsWith("Alt Birim bulundu"));
            });
        }

        [Fact]
        public void LoadFillsDatesAndListsBilgileriGetirPicksTheSettingsIndexesAndEkipmanAltLoadsItsUnits()
        {
            WithPat((pat, user) =>
            {
                // Load sets the end date to today and the start date one month earlier; only the
                // date parts are compared.
                Assert.Equal(DateTime.Today, TestEnv.OnUi(pat, () => Field<RJDatePicker>(pat, "dtpEndDate").Value.Date));
                Assert.Equal(DateTime.Today.AddMonths(-1), TestEnv.OnUi(pat, () => Field<RJDatePicker>(pat, "dtpStartDate").Value.Date));
                Assert.Equal(new[] { "Ölçüm Aleti 3", "Ölçüm Aleti 4" }, Items(pat, "cmbOlcumAletleri2"));

                Click(pat, "btnAutoSelect");
                // The combo names line up one to one with the expected texts below.
                var chosen = new[] { "comboBoxNames", "comboBoxLokasyon", "cmbEkipmanAlt", "cmbAltBirim", "comboBoxFormlar", "formDurumu", "cmbOlcumAletleri", "cmbOlcumAletleri2" }
                    .Select(name => TestEnv.OnUi(pat, () => Field<RJComboBox>(pat, name).Text));
                Assert.Equal(new[] { "Uzman Bir", "Merkez", "Ekipman Birimleri", "Genel Birim", "Elektrikli El Aletleri", "Taslak", "Ölçüm Aleti 1", "Ölçüm Aleti 3" }, chosen);

                // Items 1, 2 and 3 read altBirimler1, altBirimler3 and altBirimler2.
                foreach (var (index, units) in new[] { (1, "Bakım Birimi A"), (2, "Taşeron A"), (3, "Ünite A") })
                {
                    TestEnv.OnUi(pat, () => Field<RJComboBox>(pat, "cmbEkipmanAlt").SelectedIndex = index);
                    // Unit lists load after the index change, so the test polls for the first item
                    // instead of reading it at once.
                    TestEnv.WaitFor(() => Items(pat, "cmbAltBirim").FirstOrDefault() == units);
                }
            });
        }

        [Fact]
        public void AnEmptySettingsKeyLeavesItsListEmptyAndItsIndexIsLoggedAsInvalid()
        {
            string original = File.ReadAllText(Settings);
            // Only the lokasyonlar line is emptied; every other key keeps its value.
            File.WriteAllText(Settings, original.Replace("lokasyonlar=Merkez,Şube", "lokasyonlar="));
            try
            {
                WithPat((pat, user) =>
                {
                    Assert.Empty(Items(pat, "comboBoxLokasyon"));
                    Click(pat, "btnAutoSelect");
                    // Auto-select logs the bad location index instead of throwing.
                    Assert.Contains("lokasyonIndex için geçersiz index.", Log(pat));
                    // Later choices are still made after the invalid index, so the second device
                    // list is set.
                    Assert.Equal("Ölçüm Aleti 3", TestEnv.OnUi(pat, () => Field<RJComboBox>(pat, "cmbOlcumAletleri2").Text));
                });
            }
            finally
            {
                File.WriteAllText(Settings, original);
            }
        }

        [Fact]
        public void AnswersFollowTheEquipmentNameAndEnergyTypeAndAnOpenDevicePanelStaysOpen()
        {
            WithPat((pat, user) => Browse(Portal + "Detail/7006", driver =>
            {
                // Gives the form the test's driver through its private field, so the called
                // methods act on the page opened here.
                typeof(FormPat).GetField("driver", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pat, driver);
                var js = (IJavaScriptExecutor)driver;
                string Value(string id) => driver.FindElement(By.Id(id)).GetAttribute("value");

                // DEMİR KESME MAKİNASI is listed as battery-powered only: a mains one gets no answers and no statuses.
                Call(pat, "HandleDetailPageOptions", "DEMİR KESME MAKİNASI");
                Assert.Contains("DEMİR KESME MAKİNASI için ELEKTRİKLİ değerleri tanımlı değil.", Log(pat));
                // With no mains values for this name, the first question and both statuses stay
                // empty.
                Assert.Equal(new[] { "", "", "" }, new[] { "Questions_0_.Option", "SoilContinuityStatus", "LeakageCurrentStatus" }.Select(Value));

                // Choosing ŞARJLI on the page switches DAİRE TESTERE to its battery answers and statuses.
                js.ExecuteScript("var s = document.getElementById('Properties_0_.Value'); s.value = 'ŞARJLI'; s.dispatchEvent(new Event('change', { bubbles: true }));");
                Call(pat, "HandleDetailPageOptions", "DAİRE TESTERE");
                Assert.Equal(Answers("DAİRE TESTERE", "ŞARJLI"), Enumerable.Range(0, 6).Select(k => Value($"Questions_{k}_.Option")));
                Assert.Equal(new[] { "3", "3", "3" }, new[] { "SoilContinuityStatus", "IzolationResistanceStatus", "LeakageCurrentStatus" }.Select(Value));
                // The first question's dropdown button shows the chosen answer in its title, not
                // just in the hidden select.
                Assert.Equal("Uygun", driver.FindElement(By.XPath("//button[@data-id='Questions_0_.Option']")).GetAttribute("title"));

                // On a cable page with the device panel already open, a 380V cable takes the second device.
                driver.Navigate().GoToUrl(Portal + "Detail/7007");
                // Adding "in" opens the device panel and setting the property makes the page a
                // 380V cable.
                js.ExecuteScript("document.getElementById('bg-Device').classList.add('in'); document.getElementById('Properties_0_.Value').value = '380V SEYYAR KABLO';");
                Call(pat, "HandleDeviceSelectionBasedOnProperties", "Ölçüm Aleti 2", "Ölçüm Aleti 4");
                // The record changes only after the page posts, so the test polls instead of
                // reading at once.
                TestEnv.WaitFor(() => Record("7007")["Detail"]["Devices"] != null);
                Assert.Equal(new[] { "Ölçüm Aleti 4" }, Record("7007")["Detail"]["Devices"].Values<string>());
                // The already open panel must still be open and must not be reopened, which the
                // missing "paneli açıldı" line shows.
                Assert.Contains("in", driver.FindElement(By.Id("bg-Device")).GetAttribute("class").Split(' '));
                Assert.DoesNotContain("Ölçüm Cihazları paneli açıldı.", Log(pat));
            }));
        }

        /// <summary>Starts the program, signs in as admin and opens FormPat from the main window's button.</summary>
        private static void WithPat(Action<FormPat, User> body)
        {
            // The returned thread runs the program; the finally block joins it to prove the
            // windows closed.
            var program = TestEnv.StartProgram();
            var login = TestEnv.WaitForForm<FormLogin>();
            try
            {
                TestEnv.SignIn(login, "admin", "admin123");
                var main = TestEnv.WaitForForm<FormMain>(f => TestEnv.All<RJButton>(f).Any(b => b.Name == "btnFormPat" && b.Visible));
                TestEnv.OnUi(main, () => TestEnv.All<RJButton>(main).Single(b => b.Name == "btnFormPat").PerformClick());
                // Loaded once the "ekipman alt" choice of FormPat_Load has reloaded the units.
                var pat = TestEnv.WaitForForm<FormPat>(f => f.Visible && Field<RJComboBox>(f, "cmbAltBirim").DropDownStyle == ComboBoxStyle.DropDown);
                // Points the form at the Linux chromedriver through its private path field.
                typeof(FormPat).GetField("chromeDriverPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pat, "/usr/bin/chromedriver");
                body(pat, (User)typeof(FormPat).GetField("userConnected", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pat));
            }
            finally
            {
                // Closes the main window if sign-in got that far, else the login form, so the
                // program thread can end; the Join must finish within 20 s.
                var window = Application.OpenForms.OfType<FormMain>().FirstOrDefault() ?? (Form)login;
                TestEnv.OnUi(window, window.Close);
                Assert.True(program.Join(20000));
            }
        }

        /// <summary>Opens the address in the Chrome at port 9222, as the user does before a run.</summary>
        private static void Browse(string url, Action<IWebDriver> body)
        {
            // DebuggerAddress attaches to the Chrome already running on that port instead of
            // starting a new one; the driver is disposed after body, so body's browser work must
            // finish inside it.
            using (var driver = new ChromeDriver(new ChromeOptions { DebuggerAddress = "127.0.0.1:9222" }))
            {
                driver.Navigate().GoToUrl(url);
                body?.Invoke(driver);
            }
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and this
        /// line throw.
        /// </summary>
        private static T Field<T>(Control form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Call(FormPat pat, string method, params object[] args) =>
            typeof(FormPat).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pat, args);

        /// <summary>
        /// Runs the click on the UI thread and waits for it, unlike a posted click.
        /// </summary>
        private static void Click(FormPat pat, string button) => TestEnv.OnUi(pat, () => Field<RJButton>(pat, button).PerformClick());

        /// <summary>
        /// Every item must be a string, or the cast throws.
        /// </summary>
        private static string[] Items(FormPat pat, string combo) => TestEnv.OnUi(pat, () => Field<RJComboBox>(pat, combo).Items.Cast<string>().ToArray());

        /// <summary>
        /// The form's log is the first cell of each row of rjDataGridView2, in order.
        /// </summary>
        private static string[] Log(FormPat pat) =>
            TestEnv.OnUi(pat, () => Field<RJDataGridView>(pat, "rjDataGridView2").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());

        private static JObject Record(string id)
        {
            using (var client = new HttpClient())
            {
                // Blocks on the GET and parses the record's JSON.
                return JObject.Parse(client.GetStringAsync(Portal + "Record/" + id).Result);
            }
        }

        /// <summary>The answers equipment_questions.txt gives the name and energy type, by question key.</summary>
        private static string[] Answers(string equipment, string energy) =>
            File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "equipment_questions.txt"))
                .Select(l => l.Split(',')).Where(p => p[0] == equipment && p[1] == energy).OrderBy(p => int.Parse(p[2])).Select(p => p[3]).ToArray();

        private static void AssertAnswers(JObject record, string equipment, string energy, int questions)
        {
            // Compares answers with the record's Questions[k].Option fields for k from 0 up to the
            // question count.
            Assert.Equal(Answers(equipment, energy), Enumerable.Range(0, questions).Select(k => (string)record["Detail"][$"Questions[{k}].Option"]));
        }

        private static void AssertStatuses(JObject record, string soil, string izolation, string leakage)
        {
            Assert.Equal(new[] { soil, izolation, leakage },
                new[] { "SoilContinuityStatus", "IzolationResistanceStatus", "LeakageCurrentStatus" }.Select(s => (string)record["Detail"][s]));
        }

        private static void AssertPhoto(JObject record, string slot, string name, byte[] bytes)
        {
            // The File{slot} field holds the uploaded name, and the bytes are fetched from
            // File/{Id}/{slot} and compared whole.
            Assert.Equal(name, (string)record["Detail"]["File" + slot]);
            using (var client = new HttpClient())
            {
                Assert.Equal(bytes, client.GetByteArrayAsync(Portal + "File/" + record["Id"] + "/" + slot).Result);
            }
        }
    }
}
