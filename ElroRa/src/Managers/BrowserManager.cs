/*
 * Drives page interactions through an injected Selenium driver and wait: navigating to a URL,
 * typing a start and end date into two filter inputs, picking dropdown options by visible text,
 * clicking by id and waiting for visibility. Methods that use the wait retry their lookup until it
 * succeeds or times out. SelectDropdownOptionById and NavigateToUrl act at once, without waiting.
 */
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;

namespace ElroRa.Managers
{
    public class BrowserManager
    {
        private readonly IWebDriver _driver;
        private readonly WebDriverWait _wait;

        /// <summary>
        /// Both dependencies are required; null for either throws here, so no later method has to
        /// check them.
        /// </summary>
        public BrowserManager(IWebDriver driver, WebDriverWait wait)
        {
            _driver = driver ?? throw new ArgumentNullException(nameof(driver), "Driver cannot be null.");
            _wait = wait ?? throw new ArgumentNullException(nameof(wait), "WebDriverWait cannot be null.");
        }

        public void SetDateFilter(DateTime startDate, DateTime endDate)
        {
            // Wait until the start date input is present
            var startDateInput = _wait.Until(d => d.FindElement(By.Id("filter_startdate")));
            // Clearing first makes the typed date replace the field's text instead of being
            // appended to it.
            startDateInput.Clear();
            // Day and month are zero-padded and dot-separated, so day 5 of month 3 is typed as
            // 05.03 followed by the four-digit year.
            startDateInput.SendKeys(startDate.ToString("dd.MM.yyyy"));

            // Wait until the end date input is present
            var endDateInput = _wait.Until(d => d.FindElement(By.Id("filter_enddate")));
            endDateInput.Clear();
            endDateInput.SendKeys(endDate.ToString("dd.MM.yyyy"));
        }

        public void NavigateToUrl(string url)
        {
            _driver.Navigate().GoToUrl(url);
        }

        public void SelectDropdownOptionById(string elementId, string optionText)
        {
            // No wait here: the element must already be in the page, or FindElement throws at
            // once.
            SelectElement select = new SelectElement(_driver.FindElement(By.Id(elementId)));
            select.SelectByText(optionText);
        }

        public void ClickElementById(string elementId)
        {
            // Wait until the element is present and clickable
            var element = _wait.Until(d => d.FindElement(By.Id(elementId)));
            // The wait above returns as soon as FindElement finds the element, so it checks
            // presence only, not visibility.
            element.Click();
        }

        public void WaitForElementToBeVisibleById(string elementId)
        {
            // Wait until the element is visible
            _wait.Until(ExpectedConditions.ElementIsVisible(By.Id(elementId)));
        }
    }
}
