/*
 * Opens the workbook at the given path, scans its first worksheet from row 1 and never saves it.
 * It offers three independent checks: whether columns A to C are blank in the first rowCount rows,
 * a Turkish message for each blank A, B, C, E or H cell in those rows, and the row number with
 * column E text for each row up to the last used one.
 */
using ClosedXML.Excel;
using System.Collections.Generic;
using System.Linq;

namespace ElroRa.Models
{
    public static class ExcelHelper
    {
        public static bool AreColumnsEmptyUpToRow(string filePath, int rowCount)
        {
            using (var workbook = new XLWorkbook(filePath))
            {
                var worksheet = workbook.Worksheets.First();
                // Rows are 1-based; a rowCount of 0 or less skips the loop, so the method returns
                // true.
                for (int i = 1; i <= rowCount; i++)
                {
                    // Trimming first makes a spaces-only cell count as empty; the first row with
                    // text in A, B or C ends the scan with false.
                    if (!(string.IsNullOrEmpty(worksheet.Cell(i, 1).GetValue<string>().Trim()) &&
                          string.IsNullOrEmpty(worksheet.Cell(i, 2).GetValue<string>().Trim()) &&
                          string.IsNullOrEmpty(worksheet.Cell(i, 3).GetValue<string>().Trim())))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        public static List<string> CheckEmptyCells(string filePath, int rowCount)
        {
            var emptyCells = new List<string>();

            using (var workbook = new XLWorkbook(filePath))
            {
                var worksheet = workbook.Worksheets.First();
                for (int i = 1; i <= rowCount; i++)
                {
                    var aCell = worksheet.Cell(i, 1).GetValue<string>();
                    var bCell = worksheet.Cell(i, 2).GetValue<string>();
                    var cCell = worksheet.Cell(i, 3).GetValue<string>();
                    var eCell = worksheet.Cell(i, 5).GetValue<string>();
                    var hCell = worksheet.Cell(i, 8).GetValue<string>();

                    // Each blank or whitespace-only cell adds its own message, so a row missing
                    // all five checked columns yields five entries, e.g. row 3 without E gives
                    // "Satır 3: E sütunu boş.".
                    if (string.IsNullOrWhiteSpace(aCell))
                        emptyCells.Add($"Satır {i}: A sütunu boş.");
                    if (string.IsNullOrWhiteSpace(bCell))
                        emptyCells.Add($"Satır {i}: B sütunu boş.");
                    if (string.IsNullOrWhiteSpace(cCell))
                        emptyCells.Add($"Satır {i}: C sütunu boş.");
                    if (string.IsNullOrWhiteSpace(eCell))
                        emptyCells.Add($"Satır {i}: E sütunu boş.");
                    if (string.IsNullOrWhiteSpace(hCell))
                        emptyCells.Add($"Satır {i}: H sütunu boş.");
                }
            }
            return emptyCells;
        }
        public static List<(int, string LnAValue)> GetLnAValues(string filePath)
        {
            var lnARowData = new List<(int, string LnAValue)>();

            using (var workbook = new XLWorkbook(filePath))
            {
                var worksheet = workbook.Worksheets.First();
                // A sheet with no used row falls back to 0, so the list comes back empty.
                int rowCount = worksheet.LastRowUsed()?.RowNumber() ?? 0;

                for (int row = 1; row <= rowCount; row++)
                {
                    string lnAValue = worksheet.Cell(row, 5).GetValue<string>();

                    // Without a trim, a column E cell holding only spaces is still added.
                    if (!string.IsNullOrEmpty(lnAValue))
                    {
                        lnARowData.Add((row, lnAValue));
                    }
                }
            }
            return lnARowData;
        }
    }
}
