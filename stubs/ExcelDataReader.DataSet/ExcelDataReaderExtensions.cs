// Stand-in for the ExcelDataReader.DataSet package, which is not served here: AsDataSet, which reads
// every sheet of a workbook into a DataSet. Works on top of the served ExcelDataReader package.
using System;
using System.Collections.Generic;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// One DataTable per sheet, named after the sheet, in workbook order. Cells keep the value the
        /// reader gives (string, double, bool, DateTime, ...); empty cells are DBNull. Reads from the
        /// first sheet, whatever the reader's position.
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration = null)
        {
            if (self == null) throw new ArgumentNullException(nameof(self));

            self.Reset();

            var result = new DataSet();
            do
            {
                var tableConfiguration = configuration?.ConfigureDataTable?.Invoke(self) ?? new ExcelDataTableConfiguration();
                result.Tables.Add(ReadTable(self, tableConfiguration));
            }
            while (self.NextResult());

            result.AcceptChanges();
            return result;
        }

        private static DataTable ReadTable(IExcelDataReader reader, ExcelDataTableConfiguration configuration)
        {
            var table = new DataTable(reader.Name);
            var usedNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool first = true;

            while (reader.Read())
            {
                if (first && configuration.UseHeaderRow)
                {
                    first = false;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = Convert.ToString(reader.GetValue(i))?.Trim();
                        AddColumn(table, usedNames, string.IsNullOrEmpty(name) ? "Column" + i : name);
                    }
                    continue;
                }
                first = false;

                // Rows may be wider than the header: the extra columns get position names.
                while (table.Columns.Count < reader.FieldCount)
                {
                    AddColumn(table, usedNames, "Column" + table.Columns.Count);
                }

                var values = new object[table.Columns.Count];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = i < reader.FieldCount ? reader.GetValue(i) ?? DBNull.Value : DBNull.Value;
                }
                table.Rows.Add(values);
            }

            return table;
        }

        /// <summary>
        /// A name already taken gets "_1", "_2", ... appended.
        /// </summary>
        private static void AddColumn(DataTable table, HashSet<string> usedNames, string name)
        {
            string unique = name;
            for (int n = 1; usedNames.Contains(unique); n++)
            {
                unique = name + "_" + n;
            }
            usedNames.Add(unique);
            table.Columns.Add(unique, typeof(object));
        }
    }
}
