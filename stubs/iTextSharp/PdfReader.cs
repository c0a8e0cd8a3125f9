// Stand-in for the reading side of iTextSharp (iTextSharp.text.pdf.PdfReader), which is not served
// here. The PDF is opened with the served PdfPig package.
using System;
using UglyToad.PdfPig;

namespace iTextSharp.text.pdf
{
    /// <summary>
    /// An open PDF file; pages are numbered from 1.
    /// </summary>
    public class PdfReader : IDisposable
    {
        internal PdfDocument Document { get; }

        public PdfReader(string filename)
        {
            if (filename == null) throw new ArgumentNullException(nameof(filename));
            Document = PdfDocument.Open(filename);
        }

        public int NumberOfPages => Document.NumberOfPages;

        public void Dispose()
        {
            Document.Dispose();
        }
    }
}
