// Stand-in for iTextSharp's text extraction strategy types (iTextSharp.text.pdf.parser), which are
// not served here. The program only uses the plain one, so a strategy just names the layout that
// PdfTextExtractor gives.
namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy
    {
    }

    /// <summary>
    /// Plain page text: one line of text per line of the page, top to bottom.
    /// </summary>
    public class SimpleTextExtractionStrategy : ITextExtractionStrategy
    {
    }
}
