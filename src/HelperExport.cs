/*
 * Static shortcuts that export a DataTable through HelperIO, always replacing any existing file at
 * fileName.
 */
using System.Data;

namespace Veldazo
{
    public class HelperExport
    {
        public static void SaveTableToTSV(string fileName, DataTable table)
        {
            HelperIO.WriteTableToTSVTextFile(fileName, table, true);
        }
        public static void SaveTableToCSV(string fileName, DataTable table)
        {
            HelperIO.WriteTableToCSVTextFile(fileName, table, true);
        }
    }
}
