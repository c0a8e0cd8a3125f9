// Stand-in for the Office COM interop assembly (Microsoft.Office.Interop.Excel), which needs Excel
// installed and is not served here. The program only declares fields of these types and never uses
// them, so they are empty: nothing here starts or talks to Excel.
namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
    }

    public interface Workbook
    {
    }

    public interface Worksheet
    {
    }
}
