/*
 * Contract for an Excel reader: a check for empty columns up to a row count, and an async read
 * returning named string lists.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ElroRa.Models
{
    public interface IExcelService
    {
        bool AreColumnsEmptyUpToRow(string filePath, int rowCount);
        Task<Dictionary<string, List<string>>> ReadDataFromExcelAsync(string filePath, Dictionary<string, string> selectedOperations);
    }
}
