/*
 * Attaches to a running Chrome session and automates a form whose row fields are named with a
 * zero-based index suffix. It checks the InA and IaA inputs of each row, bulk-replaces matching
 * LimitValue inputs, adds rows, and sets dropdowns and text inputs. InitializeDriverAsync must run
 * first, because every other method uses the driver and wait fields it sets. CheckLnAValues and
 * UpdateLimitValues write results to a ListBox and quit the driver on both success and error, so
 * InitializeDriverAsync has to run again before further calls. The other setters report failures
 * in a message box and return normally.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using SeleniumExtras.WaitHelpers;
using System.Collections.ObjectModel;

namespace ElroRa.Models
{
    public class SeleniumService : ISeleniumService
    {
        /// <summary>
        /// Null until InitializeDriverAsync runs; after Quit the reference stays set, but its
        /// session has ended.
        /// </summary>
        private IWebDriver driver;
        private WebDriverWait wait;

        public async Task InitializeDriverAsync(string chromeDriverPath)
        {
            ChromeDriverService service = ChromeDriverService.CreateDefaultService(chromeDriverPath);
            // DebuggerAddress makes ChromeDriver attach to an already running Chrome that exposes
            // a remote debugging port instead of launching a new browser, so that browser must be
            // started first.
            var options = new ChromeOptions
            {
                DebuggerAddress = "127.0.0.1:9222"
            };
            driver = new ChromeDriver(service, options);
            // One five-second wait serves every method, so each lookup that never succeeds costs
            // up to five seconds before it fails.
            wait = new WebDriverWait(driver, TimeSpan.FromSeconds(5));
            // Nothing here actually awaits; the work finishes synchronously and an already
            // completed task is returned.
            await Task.CompletedTask;
        }

    
        public void CheckLnAValues(ListBox lstLog)
        {
            
            bool hasIssues = false;
            try
            {
                // This early return writes one log line and quits nothing, since no session exists
                // yet.
                if (driver == null || wait == null)
                {
                    lstLog.Items.Add($"Driver veya wait nesnesi başlatılmamış.");
                    return;
                }

                // Rows are counted once, without waiting, from the table body; with zero rows the
                // loop is skipped and the no-issues line is logged.
                int rowCount = GetRowCountInChrome(); // Satır sayısını al
                for (int index = 0; index < rowCount; index++)
                {
                    // Açma Tipi'ni (OpenningType) al
                    string typeXPath = $"//select[@name='OpenningType{index}']";
                    // A missing element costs the full wait before null comes back, so pages with
                    // many missing fields check slowly.
                    IWebElement typeDropdown = SeleniumHelper.FindVisibleOrNull(wait, typeXPath);

                    if (typeDropdown == null)
                    {
                        // Log lines use the 1-based row number, so index 2 is reported as row 3.
                        // This branch does not set hasIssues, so a row missing only its type
                        // dropdown still ends in the no-issues line.
                        lstLog.Items.Add($"Satır {index + 1}: Açma Tipi öğesi bulunamadı.");
                        continue;
                    }

                    SelectElement selectType = new SelectElement(typeDropdown);
                    // The visible text of the chosen option is compared exactly and
                    // case-sensitively against the four listed types.
                    string selectedType = selectType.SelectedOption.Text;

                    // Eğer Açma Tipi TMŞ, B, C veya D ise ln(A) kontrol edilir
                    if (selectedType == "TMŞ" || selectedType == "B" || selectedType == "C" || selectedType == "D")
                    {
                        string lnXPath = $"//input[@name='InA{index}']";
                        IWebElement lnInput = SeleniumHelper.FindVisibleOrNull(wait, lnXPath);

                        if (lnInput == null)
                        {
                            lstLog.Items.Add($"Satır {index + 1}: ln(A) öğesi bulunamadı.");
                            hasIssues = true;
                            continue; // Bir sonraki satıra geçelim
                        }

                        // The check is a string comparison, so only blank text or exactly "0" is
                        // flagged; "0.0" or "00" pass.
                        string lnValue = lnInput.GetAttribute("value");
                        if (string.IsNullOrWhiteSpace(lnValue))
                        {
                            lstLog.Items.Add($"Satır {index + 1}: ln(A) değeri boş.");
                            hasIssues = true;
                        }
                        else if (lnValue == "0") // Eğer değer 0 ise
                        {
                            lstLog.Items.Add($"Satır {index + 1}: ln(A) değeri 0.");
                            hasIssues = true;
                        }
                    }

                    // IaA kontrolü (bu her zaman kontrol edilecek)
                    string iaaXPath = $"//input[@name='IaA{index}']";
                    // IaA is checked on every row whatever the type, and only blank or whitespace
                    // values count as issues, so "0" passes here.
                    IWebElement iaaInput = SeleniumHelper.FindVisibleOrNull(wait, iaaXPath);

                    if (iaaInput == null)
                    {
                        lstLog.Items.Add($"Satır {index + 1}: IaA öğesi bulunamadı.");
                        hasIssues = true;
                        continue; // Bir sonraki satıra geçelim
                    }

                    string iaaValue = iaaInput.GetAttribute("value");
                    if (string.IsNullOrWhiteSpace(iaaValue))
                    {
                        lstLog.Items.Add($"Satır {index + 1}: IaA değeri boş.");
                        hasIssues = true;
                    }
                }

                if (!hasIssues)
                {
                    lstLog.Items.Add($"Hiçbir sorun bulunamadı.");
                }

                // Ends the driver session after a complete pass; the catch below does the same
                // after a failure.
                driver.Quit();
            }
            catch (Exception ex)
            {
                lstLog.Items.Add("Değerler kontrol edilirken hata oluştu: " + ex.Message);
                driver?.Quit();
            }

        }

        public void UpdateLimitValues(string targetValue, string newValue, ListBox lstLog)
        {
            // Steps run in a fixed order: wait for document.readyState to be complete, scroll each
            // LimitValue input into view in document order, then run the replace script once.
            try
            {
                // The script compares each input's value to the target with strict string
                // equality, writes the new value and fires a change event so page listeners see
                // it. It returns the count changed, so values 16, 25, 16 with target 16 give 2.
                const string script = @"
            var targetValue = arguments[0];
            var newValue = arguments[1];
            var inputs = document.querySelectorAll('input[name^=""LimitValue""]');
            var updatedCount = 0;
            inputs.forEach(function(input) {
                if (input.value === targetValue) {
                    input.value = newValue;
                    input.dispatchEvent(new Event('change'));
                    updatedCount++;
                }
            });
            return updatedCount;";

                // Sayfanın tamamen yüklenmesini bekleyin
                wait.Until(driver => ((IJavaScriptExecutor)driver).ExecuteScript("return document.readyState").Equals("complete"));

                // Tüm input elementlerini bulun
                ReadOnlyCollection<IWebElement> inputs = driver.FindElements(By.XPath("//input[starts-with(@name, 'LimitValue')]"));

                // Her bir input elementine scroll yapın
                foreach (var input in inputs)
                {
                    ((IJavaScriptExecutor)driver).ExecuteScript("arguments[0].scrollIntoView(true);", input);
                }

                // JavaScript'i çalıştır ve sonucu al
                long result = (long)((IJavaScriptExecutor)driver).ExecuteScript(script, targetValue, newValue);


                // The result is cast to long because Selenium returns JavaScript integers as
                // Int64; when nothing matches, a count of 0 is logged.
                lstLog.Items.Add($"{result} öğe güncellendi.");
                driver.Quit();
            }
            catch (Exception ex)
            {
                lstLog.Items.Add("Değerler güncellenirken hata oluştu: " + ex.Message);
                driver?.Quit(); // Hata oluştuğunda tarayıcıyı kapat
            }
        }

        public void EqualizeRowCountInChrome(int targetRowCount, int currentRowCount)
        {
            try
            {

                // Rows are only ever added: target 5 with current 3 gives two clicks, while a
                // target at or below the current count does nothing.
                int rowsToAdd = targetRowCount - currentRowCount;

                if (rowsToAdd > 0)
                {
                    for (int i = 0; i < rowsToAdd; i++)
                    {
                        try
                        {
                            // The button is found again before each click by its text; a failed
                            // click shows a message and the loop goes on, so the table can end
                            // short of the target.
                            IWebElement newAddButton = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath("//button[contains(., 'Ekle')]")));
                            newAddButton.Click();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show("Ekle butonuna tıklarken hata oluştu: " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Satır sayısı eşitlenirken hata oluştu: " + ex.Message);
            }
        }

        public void SetKaçakAkımRölesi(int index, string value)
        {
            try
            {
                // The select is named with the row's index suffix and the option is chosen by
                // visible text. A timeout or an unknown option shows a message box and returns
                // normally, so callers cannot detect the failure.
                string xpath = $"//select[@name='LeakageRelayType{index}']";
                IWebElement leakageRelayDropdown = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                SelectElement selectLeakageRelay = new SelectElement(leakageRelayDropdown);
                selectLeakageRelay.SelectByText(value);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Kaçak Akım Rölesi (D) ayarlanırken hata oluştu: " + ex.Message);
            }
        }

        public void CarpanDeger(int index, string value)
        {
            try
            {
                // Same steps as SetKaçakAkımRölesi, but on the OpeningTypeMultiplier select of the
                // given row.
                string xpath = $"//select[@name='OpeningTypeMultiplier{index}']";
                IWebElement multiplierDropdown = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                SelectElement selectMultiplier = new SelectElement(multiplierDropdown);
                selectMultiplier.SelectByText(value);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Çarpan Değeri ayarlanırken hata oluştu: " + ex.Message);
            }
        }

        public int GetRowCountInChrome()
        {
            ReadOnlyCollection<IWebElement> rows = driver.FindElements(By.XPath("//table[@id='groundingItemTable']//tbody/tr"));
            return rows.Count;
        }

        public void SetDropdownValue(string xpath, string value)
        {
            try
            {
                // The xpath must reach a select element, because SelectElement throws for other
                // tags, and that error ends up in the message box.
                var dropdown = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                SelectElement selectElement = new SelectElement(dropdown);
                selectElement.SelectByText(value);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Dropdown ayarlanırken hata oluştu: " + ex.Message);
            }
        }

        public string GetInputValue(string xpath)
        {
            try
            {
                var input = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                return input.GetAttribute("value");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Input değeri alınırken hata oluştu: " + ex.Message);
                // Returning an empty string on failure makes a failed read look the same to
                // callers as an empty input.
                return string.Empty;
            }
        }

        public void SetInputValue(string xpath, string value)
        {
            try
            {
                // Order matters: wait for visibility, scroll into view, wait until clickable, then
                // focus with a JavaScript click. Clear comes before SendKeys so the new text
                // replaces the old value.
                var input = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
                ((IJavaScriptExecutor)driver).ExecuteScript("arguments[0].scrollIntoView(true);", input);
                wait.Until(ExpectedConditions.ElementToBeClickable(input)); // Element'in tıklanabilir olmasını bekle
                ((IJavaScriptExecutor)driver).ExecuteScript("arguments[0].click();", input); // Elementin tıklanabilir olduğundan emin olmak için JavaScript ile tıklayın
                input.Clear();
                input.SendKeys(value);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Input değeri ayarlanırken hata oluştu: " + ex.Message);
            }
        }

        public void QuitDriver()
        {
            // Throws if InitializeDriverAsync never ran, because driver is then null; unlike the
            // other methods, this call has no catch around it.
            driver.Quit();
        }
    }
}
