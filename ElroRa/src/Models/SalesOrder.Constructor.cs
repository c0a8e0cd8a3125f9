/*
 * Gives the partial SalesOrder class a parameterless constructor that sets nothing.
 */
using System.Windows.Forms;
using ClosedXML.Excel;
using ExcelDataReader;
using ExcelDataReader.Log;

namespace ElroRa.Models
{
    public partial class SalesOrder
    {
        public SalesOrder()
        {

        }
    }
}
