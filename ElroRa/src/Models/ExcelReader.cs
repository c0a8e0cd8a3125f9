/*
 * Loads the first worksheet of an Excel file into a DataTable through ExcelDataReader, taking
 * column names from the sheet's first row.
 */
using ExcelDataReader;
using System.Data;
using System.IO;

namespace ElroRa.Models
{
    public class ExcelReader
    {
        public static System.Data.DataTable ReadExcelFile(string filePath)
        {
            using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                using (var reader = ExcelReaderFactory.CreateReader(stream))
                {
                    var result = reader.AsDataSet(new ExcelDataSetConfiguration
                    {
                        ConfigureDataTable = _ => new ExcelDataTableConfiguration
                        {
                            UseHeaderRow = true // İlk satır başlık olarak kullanılır
                        }
                    });

                    // AsDataSet reads every sheet, but only the one at index 0 is returned, and it
                    // stays usable after the reader and stream are closed.
                    return result.Tables[0]; // İlk sayfadaki verileri al
                }
            }
        }
    }
}
