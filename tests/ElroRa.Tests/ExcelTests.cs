/*
 * Builds workbooks with ClosedXML and checks that ExcelReader, ExcelHelper and ExcelService read
 * and write them. Sheet writes the given rows into the first worksheet and then adds a second
 * worksheet holding another value, so reading the wrong sheet would show. Cell reads a single
 * value back from the first worksheet as a string, which the write tests compare after each
 * update.
 */
using ClosedXML.Excel;
using ElroRa.Models;
using Xunit;

namespace ElroRa.Tests
{
    /// <summary>ExcelReader, ExcelHelper and ExcelService on sheets the tests make.</summary>
    public class ExcelTests
    {
        /// <summary>
        /// rows[r][c] goes to cell (r + 1, c + 1), starting at A1. Null entries are left unset, so
        /// those cells are truly empty.
        /// </summary>
        private static string Sheet(params object[][] rows)
        {
            string path = Path.Combine(TestEnv.NewFolder("excel"), "metin.xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.AddWorksheet("Sayfa1");
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        if (rows[r][c] != null) sheet.Cell(r + 1, c + 1).Value = XLCellValue.FromObject(rows[r][c]);
                workbook.AddWorksheet("İkinci").Cell(1, 1).Value = "başka";
                workbook.SaveAs(path);
            }
            return path;
        }

        private static string Cell(string path, int row, int column)
        {
            // An unset cell reads back as "".
            using (var workbook = new XLWorkbook(path)) return workbook.Worksheets.First().Cell(row, column).GetValue<string>();
        }

        [Fact]
        public void ReadExcelFileTakesTheFirstSheetWithItsHeaderRowAsColumnNames()
        {
            // The header row gives the column names, and only the two rows below it become data
            // rows.
            var table = ExcelReader.ReadExcelFile(Sheet(new object[] { "Etiket", "Yer" }, new object[] { "P1", "Kat 1" }, new object[] { "P2", "Kat 2" }));

            Assert.Equal(new[] { "Etiket", "Yer" }, table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("Kat 2", table.Rows[1]["Yer"]);
        }

        [Fact]
        public void HelperFindsEmptyColumnsEmptyCellsAndLnAValues()
        {
            string path = Sheet(
                new object[] { " ", null, null, null, "16", null, null, "0,5" },
                new object[] { "P2", "Yer", "2,5", null, null, null, null, null },
                new object[] { null, null, null, null, "25" });

            // The results flip between row limit 1 and row limit 2, and a limit of 0 counts as
            // empty.
            Assert.True(ExcelHelper.AreColumnsEmptyUpToRow(path, 1));
            Assert.False(ExcelHelper.AreColumnsEmptyUpToRow(path, 2));
            Assert.True(new ExcelService().AreColumnsEmptyUpToRow(path, 0));
            // Only columns A, B, C, E and H are reported, so the blank D, F and G draw no line.
            // The single space in A1 counts as empty, and row 3 lies past the limit of 2.
            Assert.Equal(new[] { "Satır 1: A sütunu boş.", "Satır 1: B sütunu boş.", "Satır 1: C sütunu boş.", "Satır 2: E sütunu boş.", "Satır 2: H sütunu boş." },
                ExcelHelper.CheckEmptyCells(path, 2));
            // Each pair is a row number and its E value; row 2, whose E is empty, is left out.
            Assert.Equal(new[] { (1, "16"), (3, "25") }, ExcelHelper.GetLnAValues(path));
        }

        [Fact]
        public void ServiceUpdatesColumnGByEByTmsAndByTmsInARange()
        {
            string path = Sheet(
                new object[] { null, null, null, null, "16", "tmş" },
                new object[] { null, null, null, null, " 16 ", "B" },
                new object[] { null, null, null, null, "25", "TMŞ" },
                new object[] { null, null, null, null, "16", "TMŞ" });
            var service = new ExcelService();

            // Row 2's " 16 " matches "16", so spaces are trimmed, while row 3's "25" leaves G
            // empty.
            service.UpdateGColumnBasedOnEColumn(path, "16", "1");
            Assert.Equal(new[] { "1", "1", "", "1" }, Enumerable.Range(1, 4).Select(r => Cell(path, r, 7)));

            // Both "tmş" and "TMŞ" match, so case is ignored, and row 2 with "B" keeps its "1".
            service.UpdateGColumnBasedOnFColumn(path, "2");
            Assert.Equal(new[] { "2", "1", "2", "2" }, Enumerable.Range(1, 4).Select(r => Cell(path, r, 7)));

            // Only rows 2 and 3 are looked at. Row 3 with TMŞ gets "3", and row 4 keeps its "2"
            // because it lies outside the range.
            service.UpdateGColumnForFColumnInRange(path, 2, 3, "3");
            Assert.Equal(new[] { "2", "1", "3", "2" }, Enumerable.Range(1, 4).Select(r => Cell(path, r, 7)));
        }

        [Fact]
        public async Task ReadDataTakesColumnsByLetterAndMeasuredValuesFromJ()
        {
            // Index 26 is column AA and index 9 is column J. The lower-case "a" must still map to
            // column A.
            var row = new object[27];
            row[0] = "P1"; row[26] = "AA1"; row[9] = "başlık";
            var second = new object[27];
            second[0] = "P2"; second[26] = "AA2"; second[9] = "0,41";
            var third = new object[27];
            third[0] = "P3"; third[26] = "AA3";
            string path = Sheet(row, second, third);

            var data = await new ExcelService().ReadDataFromExcelAsync(path, new Dictionary<string, string>
            {
                ["Etiket Adı (A)"] = "a", ["Son"] = "AA", ["Ölçüm Değeri (H)"] = "H",
            });

            // One value per used row in each list, J's header and blank cell included, so they pair by index.
            Assert.Equal(new[] { "P1", "P2", "P3" }, data["Etiket Adı (A)"]);
            Assert.Equal(new[] { "AA1", "AA2", "AA3" }, data["Son"]);
            Assert.Equal(new[] { "başlık", "0,41", "" }, data["Ölçüm Değeri (H)"]);
        }
    }
}
