// Stand-in for part of the ExcelDataReader.DataSet package, which is not served here: the settings
// of one sheet's table. Works on top of the served ExcelDataReader package.
namespace ExcelDataReader
{
    /// <summary>
    /// Settings for the table AsDataSet makes from one sheet.
    /// </summary>
    public class ExcelDataTableConfiguration
    {
        /// <summary>
        /// When true, the sheet's first row gives the column names and is not a data row;
        /// otherwise the columns are named Column0, Column1, ...
        /// </summary>
        public bool UseHeaderRow { get; set; }
    }
}
