using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;

namespace Veldazo
{
#region HelperImport
// <summary>
// Helper Class for importing data from sources
// </summary>
public class HelperImport
{
	#region CheckColumnExistsInDataTable
	// <summary>
	// Check a column that is supposed to be in the table, is in the table
	// </summary>
	public static void CheckColumnExistsInDataTable(DataTable table, string columnName)
	{
		//
		// If there is a missing column, then throw an exception
		//
		DataColumn column = table.Columns[columnName];
		// The DataColumnCollection name indexer returns null for an unknown column instead of
		// throwing.
		if (column == null)
		{
			throw new Exception("Column [" + columnName + "] must be in the csv file");
		}
	}
	#endregion
	#region LoadTableFromCSV
	/// <summary>
	/// Get the data from the passed file containing CSV data and return a data table.  The
	/// first line of the file will be seen as headers
	/// </summary>
	/// <param name="fileName">The file containing the CSV data.</param>
	public static DataTable LoadTableFromCSV(string fileName, string tableName)
	{
		DataTable table = null;
		using (StreamReader streamReader = new StreamReader(fileName))
		{
			table = new DataTable(tableName);

			object[] array;
			string inputLine = "";
			int fieldCount = 0;

			inputLine = streamReader.ReadLine();
			if (inputLine == null)
			{
				// An empty file, or a blank header line, gives a table with no columns and no
				// rows.
				return table;
			}

			if (inputLine.Length == 0)
			{
				return table;
			}
			// The header goes through the same conversion as each data line, so field positions
			// match column positions.
			inputLine = HelperString.ConvertCSVToString(inputLine);
			fieldCount = HelperString.FieldCount(inputLine);
			for (int i = 0; i < fieldCount; i++)
			{
				string fieldName = HelperString.Field(inputLine, i);
				fieldName = fieldName.Trim();
				// Names are trimmed, so a header with the same name twice, after trimming, makes
				// Columns.Add throw.
				table.Columns.Add(fieldName);
			}
			while (true)
			{
				inputLine = streamReader.ReadLine();
				// Blank data lines are not skipped here; they still become rows.
				if (inputLine == null)
				{
					break;
				}
				inputLine = HelperString.ConvertCSVToString(inputLine);
				array = new object[fieldCount];
				for (int i = 0; i < fieldCount; i++)
				{
					// Every value is stored untrimmed as a string; missing trailing fields depend
					// on Field's behaviour.
					array[i] = HelperString.Field(inputLine, i);
				}
				table.Rows.Add(array);
			}
		}
		return table;
	}
	#endregion
	#region LoadTableFromTSV
	/// <summary>
	/// Get the data from the passed file containing TSV data and return a data table.  The
	/// first line of the file will be seen as headers
	/// </summary>
	/// <param name="fileName">The file containing the TSV data.</param>
	public static DataTable LoadTableFromTSV(string fileName, string tableName)
	{
		DataTable table = null;
		using (StreamReader streamReader = new StreamReader(fileName))
		{
			// The header is split directly on tabs, with no CSV conversion.
			char delimiter = '\t';
			table = new DataTable(tableName);
			object[] array;
			string inputLine = "";
			int fieldCount = 0;

			inputLine = streamReader.ReadLine();
			if (inputLine == null)
			{
				return table;
			}

			if (inputLine.Length == 0)
			{
				return table;
			}
			fieldCount = HelperString.FieldCount(inputLine, delimiter);
			for (int i = 0; i < fieldCount; i++)
			{
				string fieldName = HelperString.Field(inputLine, i, delimiter);
				fieldName = fieldName.Trim();
				table.Columns.Add(fieldName);
			}
			while (true)
			{
				inputLine = streamReader.ReadLine();
				// Unlike the CSV loader, the first blank line ends the data, and any lines after
				// it are ignored.
				if (inputLine == null || inputLine.Length == 0)
				{
					break;
				}
				array = new object[fieldCount];
				for (int i = 0; i < fieldCount; i++)
				{
					array[i] = HelperString.Field(inputLine, i, delimiter);
				}
				table.Rows.Add(array);
			}
		}
		return table;
	}
	#endregion
}
#endregion
}
