// Stand-in for part of the ExcelDataReader.DataSet package, which is not served here: the settings
// that AsDataSet takes. Works on top of the served ExcelDataReader package.
using System;

namespace ExcelDataReader
{
    /// <summary>
    /// Settings for IExcelDataReader.AsDataSet.
    /// </summary>
    public class ExcelDataSetConfiguration
    {
        /// <summary>
        /// Called once per sheet, with the reader on that sheet; gives the settings of its table.
        /// </summary>
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }
}
