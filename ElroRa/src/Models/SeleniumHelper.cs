using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System;

namespace ElroRa.Models
{
    public static class SeleniumHelper
    {
        /// <summary>
        /// The element at xpath once it is visible, or null when it does not show within the wait.
        /// </summary>
        public static IWebElement FindVisibleOrNull(WebDriverWait wait, string xpath)
        {
            try
            {
                return wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));
            }
            catch (WebDriverTimeoutException)
            {
                return null;
            }
        }

        public static void EqualizeRowCountInChrome(IWebDriver driver, WebDriverWait wait, int targetRowCount, int currentRowCount)
        {
            try
            {

                int rowsToAdd = targetRowCount - currentRowCount;

                // Eğer eklenmesi gereken satır varsa, Ekle butonuna belirtilen sayıda tıklayın
                if (rowsToAdd > 0)
                {
                    for (int i = 0; i < rowsToAdd; i++)
                    {
                        try
                        {
                            // Ekle butonunu bulun
                            IWebElement newAddButton = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath("//button[contains(., 'Ekle')]")));

                            // Ekle butonuna tıklayın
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

        public static void SetKaçakAkımRölesi(IWebDriver driver, WebDriverWait wait, int index, string value)
        {
            try
            {
                // Kaçakalarak Akım Bulan Rölesi (D) dropdown elementini bulun
                string xpath = $"//select[@name='LeakageRelayType{index}']";
                IWebElement leakageRelayDropdown = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));

                // Seçilen öğeyi işaretlemek için SelectElement oluşturun
                SelectElement selectLeakageRelay = new SelectElement(leakageRelayDropdown);

                // Dropdown'da istenen değeri seçin
                selectLeakageRelay.SelectByText(value);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Kaçak Akım Rölesi (D) ayarlanırken hata oluştu: " + ex.Message);
            }
        }

        public static void CarpanDeger(IWebDriver driver, WebDriverWait wait, int index, string value)
        {
            try
            {
                // Çarpan Değeri dropdown elementini bulun
                string xpath = $"//select[@name='OpeningTypeMultiplier{index}']";
                IWebElement multiplierDropdown = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xpath)));

                // Seçilen öğeyi işaretlemek için SelectElement oluşturun
                SelectElement selectMultiplier = new SelectElement(multiplierDropdown);

                // Dropdown'da istenen değeri seçin
                selectMultiplier.SelectByText(value);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Çarpan Değeri ayarlanırken hata oluştu: " + ex.Message);
            }
        }
    }
}
