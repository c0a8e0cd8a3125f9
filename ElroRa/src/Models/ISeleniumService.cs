/*
 * Contract for browser automation through a driver. It starts the driver asynchronously from a
 * driver path, reads and sets inputs and dropdowns by XPath, adjusts row counts, writes log lines
 * to a ListBox and quits the driver.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElroRa.Models
{
    public interface ISeleniumService
    {
        Task InitializeDriverAsync(string chromeDriverPath);
        void EqualizeRowCountInChrome(int targetRowCount, int currentRowCount);
        void SetKaçakAkımRölesi(int index, string value);
        void CarpanDeger(int index, string value);
        int GetRowCountInChrome();
        void SetDropdownValue(string xpath, string value);
        string GetInputValue(string xpath);
        void SetInputValue(string xpath, string value);
        void QuitDriver();
        void CheckLnAValues(ListBox lstLog);
        void UpdateLimitValues(string targetValue, string newValue, ListBox lstLog);
    }
}
