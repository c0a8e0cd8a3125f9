using System;
using System.IO;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;

namespace ElroRa.TermalView
{
    /// <summary>
    /// Opens a thermal report made by DL_Reporter, gives it the name it is filed under as its
    /// document title and saves it, logging to the given list.
    /// </summary>
    public class WordAutomation
    {
        private readonly ListBox log;

        public WordAutomation(ListBox log)
        {
            this.log = log;
        }

        /// <summary>
        /// A file that can't be opened throws to the caller.
        /// </summary>
        public void ProcessWordDocument(string filePath, string name)
        {
            using (WordprocessingDocument wordDoc = WordprocessingDocument.Open(filePath, true))
            {
                Log(Path.GetFileName(filePath) + " açıldı.");
                wordDoc.PackageProperties.Title = name;
            }
            Log(Path.GetFileName(filePath) + " düzenlendi ve kaydedildi: " + name);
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
