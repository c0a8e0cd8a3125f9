/*
 * Moves files without overwriting, and pulls two labelled fields out of PDF text with iTextSharp.
 * MoveFile first makes any missing destination folder. If a file already sits at the destination,
 * it picks a free name with a numbered suffix, then moves the file and appends a line to log.txt.
 * The two extraction methods read pages in order and stop at the first page that holds their
 * label. One ends the value at the earliest of a fixed set of following labels; the other ends it
 * at the end of the label's line. Log writes go through a lock held by this instance.
 */
using System;
using System.IO;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using System.Text.RegularExpressions;
namespace ElroRa.Managers
{
    public class FileManager
    {
        private readonly object _logLock = new object();

        public void MoveFile(string sourcePath, string destinationPath)
        {
            if (sourcePath == null) throw new ArgumentNullException(nameof(sourcePath));
            if (destinationPath == null) throw new ArgumentNullException(nameof(destinationPath));

            // The folder must exist before the move, since File.Move does not create directories.
            EnsureDirectoryExists(destinationPath);

            if (File.Exists(destinationPath))
            {
                // File.Move with two arguments throws when the target exists, so a numbered name
                // is chosen instead of overwriting.
                destinationPath = GetUniqueFileName(destinationPath);
            }

            File.Move(sourcePath, destinationPath);
            LogMessage($"Dosya başarıyla taşındı: {destinationPath}");
        }
        public string ExtractPanoAdiFromPdf(string pdfFilePath)
        {
            if (pdfFilePath == null) throw new ArgumentNullException(nameof(pdfFilePath));

            // Stays empty when no page contains the label.
            string panoAdi = string.Empty;

            using (PdfReader reader = new PdfReader(pdfFilePath))
            {
                int totalPages = reader.NumberOfPages;
                for (int i = 1; i <= totalPages; i++)
                {
                    ITextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                    string text = PdfTextExtractor.GetTextFromPage(reader, i, strategy);

                    // Ordinal, case-insensitive search; only the first occurrence on a page is
                    // used.
                    int startIndex = text.IndexOf("Pano Adı", StringComparison.OrdinalIgnoreCase);
                    if (startIndex != -1)
                    {
                        startIndex += "Pano Adı".Length;
                        // Stop words that may follow the value in the extracted text; whichever
                        // occurs earliest after the label ends the value.
                        string[] stopItems = { "Hava Durumu", "Yapı Cinsi", "Topraklama Sistem Tipi", "RAPOR BİLGİLERİ", "Elektriksel ayırma durumu", "Topraklanmış potansiyel dengeleme sistemi durumu", "Beslemenin otomatik kesilmesi", "Koruma sınıfı II olan donanım kullanarak", "uygun", "ile koruma", "Toprak Durumu", "Nemli", "Kuru", "Islak" };

                        // With no stop word found, the value runs to the end of the page. Example:
                        // "Pano Adı  P-1\nHava Durumu" starts after the label and ends at "Hava
                        // Durumu", giving "P-1" after trimming.
                        int endIndex = text.Length;
                        foreach (var item in stopItems)
                        {
                            int index = text.IndexOf(item, startIndex, StringComparison.OrdinalIgnoreCase);
                            if (index != -1 && index < endIndex)
                            {
                                endIndex = index;
                            }
                        }

                        panoAdi = text.Substring(startIndex, endIndex - startIndex).Trim();
                        // Line breaks and runs of whitespace inside a value spread over lines
                        // become single spaces.
                        panoAdi = Regex.Replace(panoAdi, @"\s+", " ");
                        // Later pages are not read once a page yields the label.
                        break;
                    }
                }
            }

            return panoAdi;
        }

        public string ExtractEkipmanBolumuFromPdf(string pdfFilePath)
        {
            if (pdfFilePath == null) throw new ArgumentNullException(nameof(pdfFilePath));

            string ekipmanBolumu = string.Empty;

            using (PdfReader reader = new PdfReader(pdfFilePath))
            {
                int totalPages = reader.NumberOfPages;
                for (int i = 1; i <= totalPages; i++)
                {
                    ITextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                    string text = PdfTextExtractor.GetTextFromPage(reader, i, strategy);

                    int startIndex = text.IndexOf("Ekipmanın Bölümü", StringComparison.OrdinalIgnoreCase);
                    if (startIndex != -1)
                    {
                        startIndex += "Ekipmanın Bölümü".Length;
                        // If the label ends the page, Substring returns "" and the result is
                        // empty; Trim also strips a trailing '\r' before the '\n'.
                        ekipmanBolumu = text.Substring(startIndex).Split('\n')[0].Trim(); // Sadece aynı satırdaki metni al
                        break;
                    }
                }
            }

            return ekipmanBolumu;
        }

        private void EnsureDirectoryExists(string filePath)
        {
            if (filePath == null) throw new ArgumentNullException(nameof(filePath));

            string directory = Path.GetDirectoryName(filePath);
            // GetDirectoryName returns null for a root path, which has no folder part to create.
            if (directory == null)
            {
                throw new ArgumentException("Invalid file path", nameof(filePath));
            }

            // A bare file name gives "": the file goes to the current folder, which exists.
            if (directory != "" && !Directory.Exists(directory))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(directory);
                LogMessage($"Dizin oluşturuldu: {directory}");
            }
        }

        private string GetUniqueFileName(string filePath)
        {
            if (filePath == null) throw new ArgumentNullException(nameof(filePath));

            string directory = Path.GetDirectoryName(filePath);
            string fileNameWithoutExt = Path.GetFileNameWithoutExtension(filePath);
            string fileExtension = Path.GetExtension(filePath);
            int counter = 1;

            // The suffix is always built from the original stem, so names do not nest. For
            // example, with report.pdf and "report (1).pdf" both taken, the result is "report
            // (2).pdf".
            while (File.Exists(filePath))
            {
                filePath = Path.Combine(directory, $"{fileNameWithoutExt} ({counter++}){fileExtension}");
            }

            return filePath;
        }

        private void LogMessage(string message)
        {
            lock (_logLock)
            {
                // DateTime.Now is formatted with the current culture.
                string logEntry = $"{DateTime.Now}: {message}";
                // The relative name resolves against the process's current directory, and
                // AppendAllText creates the file if it is missing.
                File.AppendAllText("log.txt", logEntry + Environment.NewLine);
            }
        }
    }
}
