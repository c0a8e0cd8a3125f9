// Stand-in for the SeleniumExtras.WaitHelpers package (DotNetSeleniumExtras.WaitHelpers), which is not
// served here. Only the wait conditions the program uses, built on Selenium's own IWebDriver / IWebElement.
using System;
using OpenQA.Selenium;

namespace SeleniumExtras.WaitHelpers
{
    /// <summary>
    /// Conditions for WebDriverWait.Until. A condition that is not met yet returns null (or false),
    /// so the wait keeps polling until its timeout.
    /// </summary>
    public static class ExpectedConditions
    {
        /// <summary>
        /// The element is in the page, found by the locator; visibility is not checked.
        /// </summary>
        public static Func<IWebDriver, IWebElement> ElementExists(By locator)
        {
            return driver =>
            {
                try
                {
                    return driver.FindElement(locator);
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
            };
        }

        /// <summary>
        /// The element is in the page and displayed.
        /// </summary>
        public static Func<IWebDriver, IWebElement> ElementIsVisible(By locator)
        {
            return driver =>
            {
                try
                {
                    var element = driver.FindElement(locator);
                    return element.Displayed ? element : null;
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
                catch (StaleElementReferenceException)
                {
                    return null;
                }
            };
        }

        /// <summary>
        /// The given element is displayed and enabled; while it is stale the wait goes on.
        /// </summary>
        public static Func<IWebDriver, IWebElement> ElementToBeClickable(IWebElement element)
        {
            return driver =>
            {
                try
                {
                    return element.Displayed && element.Enabled ? element : null;
                }
                catch (StaleElementReferenceException)
                {
                    return null;
                }
            };
        }
    }
}
