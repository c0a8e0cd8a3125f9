/*
 * Lets any thread add lines to a ListView log and set a ProgressBar. Each call checks
 * InvokeRequired and, when needed, marshals the update onto the control's UI thread with Invoke.
 */
using System;
using System.Windows.Forms;

namespace ElroRa.Managers
{
    public class UIManager
    {
        private readonly ListView _logView;
        private readonly ProgressBar _progressBar;

        public UIManager(ListView logView, ProgressBar progressBar)
        {
            _logView = logView ?? throw new ArgumentNullException(nameof(logView));
            _progressBar = progressBar ?? throw new ArgumentNullException(nameof(progressBar));
        }

        public void LogMessage(string message)
        {
            string logEntry = $"{DateTime.Now}: {message}";

            if (_logView.InvokeRequired)
            {
                // Invoke blocks until the UI thread has added the item, so entries stay in call
                // order.
                _logView.Invoke(new Action(() => _logView.Items.Add(new ListViewItem(logEntry))));
            }
            else
            {
                _logView.Items.Add(new ListViewItem(logEntry));
            }
        }

        /// <summary>
        /// Value must lie within the bar's Minimum and Maximum, or the ProgressBar throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateProgressBar(int value)
        {
            if (_progressBar.InvokeRequired)
            {
                _progressBar.Invoke(new Action(() => _progressBar.Value = value));
            }
            else
            {
                _progressBar.Value = value;
            }
        }
    }
}
