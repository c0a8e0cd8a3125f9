using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ElroRa.Models
{
    public class ExcelService : IExcelService
    {
        public bool AreColumnsEmptyUpToRow(string filePath, int rowCount)
        {
            // ExcelHelper sınıfındaki işlevi kullanıyoruz
            return ExcelHelper.AreColumnsEmptyUpToRow(filePath, rowCount);
        }

        /// <summary>
        /// Writes newValue into column G of every row whose trimmed column E text equals
        /// targetValue (case-sensitive), then overwrites the source file.
        /// </summary>
        public void UpdateGColumnBasedOnEColumn(string filePath, string targetValue, string newValue)
        {
            using (var workbook = new XLWorkbook(filePath))
            {
                var worksheet = workbook.Worksheets.First(); // İlk sayfa
                var totalRows = worksheet.LastRowUsed()?.RowNumber() ?? 0; // Son dolu satırın numarasını al

                for (int row = 1; row <= totalRows; row++)
                {
                    // E sütunundaki veriyi al
                    var cellValue = worksheet.Cell(row, 5).GetValue<string>().Trim(); // E sütunu 5. sütun

                    // Only the cell is trimmed, so a targetValue with surrounding spaces never
                    // matches.
                    if (cellValue == targetValue)
                    {
                        // G sütununa yeni değeri yaz
                        worksheet.Cell(row, 7).Value = newValue; // G sütunu 7. sütun
                    }
                }

                // Değişiklikleri kaydet
                workbook.SaveAs(filePath);
            }
        }
        /// <summary>
        /// The culture-sensitive ToUpper lets any letter case of TMŞ in column F match. The scan
        /// stops at the last used row.
        /// </summary>
        public void UpdateGColumnBasedOnFColumn(string filePath, string newValue)
        {
            using (var workbook = new XLWorkbook(filePath))
            {
                var worksheet = workbook.Worksheets.First(); // İlk sayfayı alıyoruz
                var totalRows = worksheet.LastRowUsed()?.RowNumber() ?? 0; // Son dolu satırın numarasını alıyoruz

                for (int row = 1; row <= totalRows; row++)
                {
                    // F sütunundaki değeri alıyoruz
                    var cellValue = worksheet.Cell(row, 6).GetValue<string>().Trim().ToUpper(); // F sütunu 6. sütun

                    if (cellValue == "TMŞ") // TMŞ değeri kontrolü
                    {
                        // G sütununa yeni değeri yaz
                        worksheet.Cell(row, 7).Value = newValue; // G sütunu 7. sütun
                    }
                }

                // Değişiklikleri kaydet
                workbook.SaveAs(filePath);
            }
        }

        /// <summary>
        /// Like the method above, but limited to rows startRow through endRow inclusive. If
        /// startRow is greater than endRow, nothing changes, yet the file is still saved.
        /// </summary>
        public void UpdateGColumnForFColumnInRange(string filePath, int startRow, int endRow, string newValue)
        {
            using (var workbook = new XLWorkbook(filePath))
            {
                var worksheet = workbook.Worksheets.First(); // İlk sayfa

                // Belirtilen aralıkta dolaşıyoruz
                for (int row = startRow; row <= endRow; row++)
                {
                    // F sütunundaki veriyi al
                    var cellValue = worksheet.Cell(row, 6).GetValue<string>().Trim().ToUpper(); // F sütunu 6. sütun

                    if (cellValue == "TMŞ") // TMŞ değeri kontrolü
                    {
                        worksheet.Cell(row, 7).Value = newValue; // G sütununa yeni değer yaz
                    }
                }

                // Değişiklikleri kaydet
                workbook.SaveAs(filePath);
            }
        }

        /// <summary>
        /// The work runs in Task.Run so the caller's thread is not blocked. selectedOperations maps
        /// each operation name to a column letter. The result maps each name to that column's cell
        /// texts.
        /// </summary>
        public async Task<Dictionary<string, List<string>>> ReadDataFromExcelAsync(string filePath, Dictionary<string, string> selectedOperations)
        {
            return await Task.Run(() =>
            {
                var operationData = new Dictionary<string, List<string>>(); // Seçilen işlem verileri için sözlük
                using (var workbook = new XLWorkbook(filePath))
                {
                    var worksheet = workbook.Worksheets.First(); // İlk sayfa

                    // Seçilen işlemlere göre verileri al
                    foreach (var operation in selectedOperations.Keys)
                    {
                        string columnLetter = selectedOperations[operation];
                        int columnNumber = GetColumnNumberFromLetter(columnLetter); // Harfi sayıya çevir
                        List<string> columnData = new List<string>();

                        // Seçilen sütunda verileri oku
                        foreach (var row in worksheet.RowsUsed())
                        {
                            var cellValue = row.Cell(columnNumber).GetValue<string>();
                            columnData.Add(cellValue);
                        }
                        operationData[operation] = columnData; // Veriyi sözlükte sakla
                    }
                    // Ölçüm Değeri için J sütunundaki tüm değerleri oku; like the columns above, one
                    // value per used row, blanks included, so the lists line up by index.
                    if (selectedOperations.ContainsKey("Ölçüm Değeri (H)"))
                    {
                        var odValues = worksheet.RowsUsed()
                                               .Select(r => r.Cell(10).GetValue<string>()).ToList();

                        // Ölçüm Değeri için okunan değerleri saklıyoruz
                        operationData["Ölçüm Değeri (H)"] = odValues;
                    }
                    return operationData;
                }
            });
        }
        /// <summary>
        /// Uses base 26 with no zero digit: "A" → 1, "Z" → 26, "AA" → 1·26 + 1 = 27, "AB" → 28.
        /// </summary>
        private int GetColumnNumberFromLetter(string columnLetter)
        {
            int columnNumber = 0;
            int factor = 1;

            foreach (char letter in columnLetter.ToUpper().Reverse())
            {
                columnNumber += (letter - 'A' + 1) * factor;
                factor *= 26;
            }
            return columnNumber;
        }
    }
}
