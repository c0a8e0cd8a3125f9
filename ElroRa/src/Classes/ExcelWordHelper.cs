using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;

namespace ElroRa.Classes
{
    /// <summary>
    /// Uploads Word reports to the controls' EditThermalCamera pages through the Chrome already
    /// open with remote debugging on port 9222, logging each step to the given list.
    /// </summary>
    public class ExcelWordHelper
    {
        private readonly ListBox log;

        public ExcelWordHelper(ListBox log)
        {
            this.log = log;
        }

        /// <summary>
        /// The three lists go together by index: files[i] is uploaded on the page of qrCodes[i],
        /// in the row of measuredLocations[i]. A row or upload not seen within 10 s fails the
        /// returned task.
        /// </summary>
        public Task UploadWordFilesUsingExistingChrome(List<string> files, List<string> qrCodes, List<string> measuredLocations)
        {
            return Task.Run(() =>
            {
                var options = new ChromeOptions();
                options.DebuggerAddress = "127.0.0.1:9222";
                using (IWebDriver driver = new ChromeDriver(options))
                {
                    var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(10));
                    for (int i = 0; i < files.Count; i++)
                    {
                        string url = $"https://app.inspection.example/EXT/PKControl/EditThermalCamera/{Uri.EscapeDataString(qrCodes[i])}";
                        driver.Navigate().GoToUrl(url);
                        Log("Sayfa açıldı: " + url);

                        // The row whose first cell is the measured location holds the upload form.
                        string row = $"//table[@id='thermalTable']//tr[td[1][normalize-space()='{measuredLocations[i]}']]";
                        IWebElement fileInput = wait.Until(d => d.FindElement(By.XPath(row + "//input[@type='file']")));
                        fileInput.SendKeys(Path.GetFullPath(files[i]));
                        Log("Dosya seçildi: " + files[i] + " (" + measuredLocations[i] + ")");

                        driver.FindElement(By.XPath(row + "//button[normalize-space()='Yükle']")).Click();
                        string fileName = Path.GetFileName(files[i]);
                        wait.Until(d => d.FindElements(By.XPath(row + $"//a[normalize-space()='{fileName}']")).Count > 0);
                        Log(fileName + " yüklendi: " + qrCodes[i] + " - " + measuredLocations[i]);
                    }
                }
            });
        }

        private void Log(string message)
        {
            if (log.InvokeRequired)
            {
                log.Invoke(new Action(() => log.Items.Add(message)));
            }
            else
            {
                log.Items.Add(message);
            }
        }
    }
}
