/*
 * Checks FileManager's numbered moves and its reading of field values from the PDF text. Each test
 * gets a new folder that is also made the current folder, so the log.txt that FileManager writes
 * lands there and can be read back. TestPdf builds the one-page report PDFs used here and in
 * DownloadPdfTests.
 */
using ElroRa.Managers;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace ElroRa.Tests
{
    /// <summary>FileManager's filing and PDF fields; it logs to log.txt in the current folder, here a new one.</summary>
    public class FileManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder. These
        /// initializers run before the constructor changes the current folder.
        /// </summary>
        private readonly string folder = TestEnv.NewFolder("files");
        private readonly string startFolder = Environment.CurrentDirectory;
        private readonly FileManager files = new FileManager();

        public FileManagerTests()
        {
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = startFolder;
        }

        [Fact]
        public void MoveFileMakesTheFolderAndNumbersATakenName()
        {
            // The Raporlar/Depo folders do not exist yet, so the first move must create them and
            // log it.
            string target = Path.Combine(folder, "Raporlar", "Depo", "rapor.pdf");
            for (int i = 0; i < 3; i++)
            {
                File.WriteAllText("indirilen.pdf", i.ToString());
                files.MoveFile("indirilen.pdf", target);
            }

            string[] moved = Directory.GetFiles(Path.GetDirectoryName(target)).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "rapor (1).pdf", "rapor (2).pdf", "rapor.pdf" }, moved);
            // The third write's text must end up in "rapor (2).pdf".
            Assert.Equal("2", File.ReadAllText(Path.ChangeExtension(target, null) + " (2).pdf"));
            string log = File.ReadAllText("log.txt");
            Assert.Contains("Dizin oluşturuldu: " + Path.GetDirectoryName(target), log);
            // The log names the numbered path that was actually used.
            Assert.Contains("Dosya başarıyla taşındı: " + Path.ChangeExtension(target, null) + " (1).pdf", log);
        }

        [Fact]
        public void FieldsAreReadAfterTheirLabelsAndAreEmptyWithoutThem()
        {
            string report = TestPdf.Write(Path.Combine(folder, "rapor.pdf"), "EKİPMAN BİLGİLERİ", "Ekipmanın Bölümü Şalt Odası",
                "Pano Adı Ana  Dağıtım", "Panosu", "Hava Durumu Kuru");
            string bare = TestPdf.Write(Path.Combine(folder, "bos.pdf"), "EKİPMAN BİLGİLERİ", "Ekipman Pano 1");

            // The double space collapses, and the next line "Panosu" is joined to the value, which
            // stops before "Hava Durumu". Case is kept, unlike the upper-cased names in
            // DownloadPdfTests.
            Assert.Equal("Ana Dağıtım Panosu", files.ExtractPanoAdiFromPdf(report));
            Assert.Equal("Şalt Odası", files.ExtractEkipmanBolumuFromPdf(report));
            Assert.Equal("", files.ExtractPanoAdiFromPdf(bare));
            Assert.Equal("", files.ExtractEkipmanBolumuFromPdf(bare));
        }
    }

    /// <summary>Report-like PDFs for the tests, in a TrueType font that has the Turkish letters.</summary>
    internal static class TestPdf
    {
        /// <summary>One page, one text line per entry, top to bottom.</summary>
        public static string Write(string path, params string[] lines)
        {
            var builder = new PdfDocumentBuilder();
            // The font is read from a fixed system path, and the test throws if that file is
            // missing.
            var font = builder.AddTrueTypeFont(File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"));
            var page = builder.AddPage(PageSize.A4);
            for (int i = 0; i < lines.Length; i++)
            {
                // Entries sit 20 points apart with 11-point text, so lines grouped by baseline
                // keep each entry on a line of its own.
                page.AddText(lines[i], 11, new PdfPoint(50, 780 - 20 * i), font);
            }
            File.WriteAllBytes(path, builder.Build());
            return path;
        }
    }
}
