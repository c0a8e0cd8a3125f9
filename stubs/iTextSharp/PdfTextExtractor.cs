// Stand-in for iTextSharp's PdfTextExtractor (iTextSharp.text.pdf.parser), which is not served here.
// The page's words come from the served PdfPig package and are laid out into lines here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Content;

namespace iTextSharp.text.pdf.parser
{
    public static class PdfTextExtractor
    {
        /// <summary>
        /// The text of one page (numbered from 1). Words sharing a baseline make one line, read left
        /// to right with a space between words; lines go top to bottom, joined by "\n".
        /// </summary>
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            if (reader == null) throw new ArgumentNullException(nameof(reader));

            Page page = reader.Document.GetPage(pageNumber);
            var words = page.GetWords()
                .Where(w => !string.IsNullOrWhiteSpace(w.Text))
                .OrderByDescending(w => w.Letters[0].StartBaseLine.Y)
                .ToList();

            var lines = new List<List<Word>>();
            double lineY = 0;
            double tolerance = 0;
            foreach (var word in words)
            {
                double y = word.Letters[0].StartBaseLine.Y;
                // A word belongs to the current line while its baseline lies within half a text height.
                if (lines.Count == 0 || lineY - y > tolerance)
                {
                    lines.Add(new List<Word>());
                    lineY = y;
                    tolerance = Math.Max(word.BoundingBox.Height, 1) / 2;
                }
                lines[lines.Count - 1].Add(word);
            }

            var text = new StringBuilder();
            foreach (var line in lines)
            {
                if (text.Length > 0)
                {
                    text.Append('\n');
                }
                text.Append(string.Join(" ", line.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text)));
            }
            return text.ToString();
        }
    }
}
