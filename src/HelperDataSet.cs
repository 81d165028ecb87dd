using System;
using System.Data;
using System.Data.SqlClient;

namespace Veldazo
{
#region HelperDataSet
// <summary>
// A helper Class for data
// </summary>
public class HelperDataSet
{
	#region ChangeColumnNamesToVx

	// <summary>
	// Change the column names in a complete dataset to 
	// V0 to V[n ] to overcome issues with the runtime
	// crashing and crunching the column names to 8-bit ascii
	// but in turn crashing because it has already crunched it
	// to 16bit unicode which might be out of the bounds of the
	// 8 bit ascii
	// </summary>
	public static void ChangeColumnNamesToVx(DataSet dataSet)
	{
		// A null dataset is ignored. A null table passed to the table overloads throws.
		if (dataSet == null)
		{
			return;
		}

		//
		// Go through all the tables
		//
		foreach (DataTable table in dataSet.Tables)
		{
			ChangeColumnNamesToVx(table);
		}
	}
	#endregion
	#region ChangeColumnNamesToVx
	// <summary>
	// Change the column names in a data table 
	// V0 to V[n ] to overcome issues with the runtime
	// crashing and crunching the column names to 8-bit ascii
	// but in turn crashing because it has already crunched it
	// to 16bit unicode which might be out of the bounds of the
	// 8 bit ascii
	// </summary>
	public static void ChangeColumnNamesToVx(DataTable table)
	{
		//
		// For each column, write the full name in the extended properties
		// and change the column id to a smaller Vx name.
		int i = 0;
		// Columns are renamed by position to "V0", "V1" and so on. The first real name is stored
		// in ExtendedProperties["FullName"] and never overwritten, so running this twice still
		// restores the real names.
		foreach (DataColumn column in table.Columns)
		{
			if (!column.ExtendedProperties.Contains("FullName"))
			{
				column.ExtendedProperties.Add("FullName", column.ColumnName);
			}
			// This throws DuplicateNameException if another column still holds the name being
			// assigned, for example when column 2 is already called "V0" as column 0 is renamed.
			column.ColumnName = "V" + i;
			i++;
		}
	}
	#endregion
	#region ChangeColumnNamesFromVx
	// <summary>
	// Change the column names in a complete dataset from
	// V0 to V[n ] that had been previously changed back to 
	// the ful column names again
	// </summary>
	public static void ChangeColumnNamesFromVx(DataSet dataSet)
	{
		if (dataSet == null)
		{
			return;
		}

		//
		//Go through all the tables
		//
		foreach (DataTable table in dataSet.Tables)
		{
			ChangeColumnNamesFromVx(table);
		}
	}
	#endregion
	#region ChangeColumnNamesFromVx
	// <summary>
	// Change the column names in a data table  see
	// ChangeColumnNamesToVx
	// </summary>
	public static void ChangeColumnNamesFromVx(DataTable table)
	{
		//
		// For each column in the table, retrieve the full name from
		// extended properties and change column name back to
		// the full name
		//
		foreach (DataColumn column in table.Columns)
		{
			// Columns without a stored FullName keep their current name. The same duplicate-name
			// rule applies as when renaming to Vx.
			if (column.ExtendedProperties.Contains("FullName"))
			{
				column.ColumnName = column.ExtendedProperties["FullName"] as string;
			}
		}
	}
	#endregion
	#region MakeDataTableFromEnum
	/// <summary>
	/// Make a datatable object from an enum
	/// </summary>
	/// <param name="enumType">The type of the enum variable</param>
	/// <returns>The DataTable (Note an integer value column is created called "ValueMember" and a string display member called "DisplayMember").</returns>
	public static DataTable MakeDataTableFromEnum(System.Type enumType)
	{
		//
		// Create a new DataTable that will house the enum values
		//
		DataTable table = new DataTable();

		//
		// Add columns
		//
		table.Columns.Add("ValueMember", typeof(int));
		// With no type given, this column is typed as string.
		table.Columns.Add("DisplayMember");

		//
		// For each value in the Enum, create a row
		//
		foreach (int intValue in System.Enum.GetValues(enumType))
		{
			//
			// Get a enum string from the int value
			//
			string displayMember = System.Enum.GetName(enumType, intValue);

			//
			// Explode pascal case string so it is more readable
			//
			displayMember = HelperString.ExplodePascalCaseString(displayMember);

			//
			// Create a row
			//
			DataRow row = table.NewRow();
			row["ValueMember"] = intValue;
			row["DisplayMember"] = displayMember;

			//
			// Add row to the table
			//
			table.Rows.Add(row);
		}
		return table;
	}
	#endregion

	#region GetCSVStringFromDataRow
	/// <summary>
	/// Convert a Data Row to a CSV String
	/// </summary>
	public static string GetCSVStringFromDataRow(DataRow row)
	{
		string returnVal = "";
		DataTable table = row.Table;
		bool isFirstColumn = true;
		foreach (DataColumn column in table.Columns)
		{
			if (isFirstColumn)
			{
				isFirstColumn = false;
			}
			else
			{
				returnVal = returnVal + ",";
			}
			// Only string columns are quoted. Embedded double quotes become single quotes so a
			// field can't end early: He said "hi" is written as "He said 'hi'". Other types go out
			// unquoted, exactly as ObjectToString returns them.
			if (column.DataType == typeof(string))
			{
				string formattedString = HelperObject.ObjectToString(row[column]);
				formattedString = formattedString.Replace('\"', '\'');
				returnVal = returnVal + "\"" + formattedString + "\"";
			}
			else
			{
				returnVal = returnVal + HelperObject.ObjectToString(row[column]);
			}
		}
		return returnVal;
	}
	#endregion

	#region GetCSVStringForExcelFromDataRow
	/// <summary>
	/// Convert a Data Row to a CSV String, but special char for Excel
	/// </summary>
	public static string GetCSVStringForExcelFromDataRow(DataRow row)
	{
		string returnVal = "";
		DataTable table = row.Table;
		bool isFirstColumn = true;
		foreach (DataColumn column in table.Columns)
		{
			if (isFirstColumn)
			{
				isFirstColumn = false;
			}
			else
			{
				returnVal += ",";
			}
			if (column.DataType == typeof(string))
			{
				string formattedString = HelperObject.ObjectToString(row[column]);
				formattedString = formattedString.Replace('\"', '\'');
				decimal test;
				// String values that parse as numbers are written as ="..." so Excel keeps them as
				// text. For example, "00123" stays "00123" instead of becoming 123. TryParse uses
				// the current culture.
				if (decimal.TryParse(formattedString, out test))
				{
					returnVal = returnVal + "=\"" + formattedString + "\"";
				}
				else
				{
					returnVal = returnVal + "\"" + formattedString + "\"";
				}
			}
			else
			{
				returnVal += HelperObject.ObjectToString(row[column]);
			}
		}
		return returnVal;
	}
	#endregion

	#region GetCSVHeaderRowFromDataTable
	/// <summary>
	/// Convert a Data Table's columns to a CSV String Header
	/// </summary>
	public static string GetCSVHeaderRowFromDataTable(DataTable table)
	{
		string returnVal = "";
		bool isFirstColumn = true;
		foreach (DataColumn column in table.Columns)
		{
			if (isFirstColumn)
			{
				isFirstColumn = false;
			}
			else
			{
				returnVal += ",";
			}
			// Column names are written without quoting or escaping.
			returnVal += column.ColumnName;
		}
		return returnVal;
	}
	#endregion

	#region GetConnectionString
	/// <summary>
	/// Return a connection string to aid program speed by only doing once
	/// </summary>
	/// <param name="serverName">Name of server</param>
	/// <param name="serverUserID">Server user login if required - otherwise integrated</param>
	/// <param name="serverPassword">Server user password</param>
	/// <param name="databaseName">Database name</param>
	/// <returns></returns>
	public static string GetConnectionString(string serverName, string serverUserID, string serverPassword, string databaseName)
	{
		string returnVal = "";
		if (string.IsNullOrEmpty(serverUserID))
		{
			// Properties set in the initializer override the base string. With no user ID, Windows
			// integrated security is used and no password is included.
			returnVal = new SqlConnectionStringBuilder("packet size=4096;integrated security=SSPI;persist security info=False") { DataSource = serverName, InitialCatalog = databaseName }.ConnectionString;
		}
		else
		{
			// Persist Security Info=True keeps the password in the connection's ConnectionString
			// even after it is opened.
			returnVal = new SqlConnectionStringBuilder("integrated security=false;persist security info=True") { DataSource = serverName, InitialCatalog = databaseName, UserID = serverUserID, Password = serverPassword }.ConnectionString;
		}
		return returnVal;
	}
	#endregion
	#region DBLoadDataTable
	/// <summary>
	/// Load and return a data table from a sql string
	/// </summary>
	/// <param name="sql">A normal SQL string</param>
	public static DataTable DBLoadDataTable(string sql, SqlConnection connection, SqlTransaction transaction)
	{
		DataTable returnVal = new DataTable();
		using (SqlCommand cmd = connection.CreateCommand())
		{
			// A non-null transaction must belong to this connection. Fill opens and closes the
			// connection itself only when it is closed.
			cmd.Transaction = transaction;
			cmd.CommandText = sql;
			using (SqlDataAdapter da = new SqlDataAdapter(cmd))
			{
				da.Fill(returnVal);
			}
		}
		return returnVal;
	}
	#endregion
	#region DBLoadDataTable
	/// <summary>
	/// Load and return a data table from a sql string
	/// </summary>
	/// <param name="sql">A normal SQL string</param>
	public static DataTable DBLoadDataTable(string sql, int timeoutInSeconds, SqlConnection connection, SqlTransaction transaction)
	{
		DataTable returnVal = new DataTable();
		using (SqlCommand cmd = connection.CreateCommand())
		{
			cmd.Transaction = transaction;
			cmd.CommandText = sql;
			// Timeout is in seconds, and 0 means no limit. The other overload keeps SqlCommand's
			// default.
			cmd.CommandTimeout = timeoutInSeconds;
			using (SqlDataAdapter da = new SqlDataAdapter(cmd))
			{
				da.Fill(returnVal);
			}
		}
		return returnVal;
	}
	#endregion
	#region DBExecuteNonQueryAllowFail
	/// <summary>
	/// Execute the sql and return the message if an exception occurs
	/// </summary>
	/// <param name="sql">The sql command to be executed</param>
	public static string DBExecuteNonQueryAllowFail(string sql, SqlConnection connection, SqlTransaction transaction)
	{
		// Returns "" on success and the exception message on any failure, so callers can only tell
		// the two apart by checking for an empty result.
		using (SqlCommand cmd = connection.CreateCommand())
		{
			cmd.Transaction = transaction;
			cmd.CommandText = sql;
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}
		return "";
	}
	#endregion

	#region GetMemberChangedDetails
	/// <summary>
	/// Get a set of changes, one per line, for all the tables in a member dataset
	/// </summary>
	/// <param name="dataSet"></param>
	/// <returns></returns>
	public static string GetMemberChangedDetails(DataSet dataSet)
	{
		string returnVal = null;
		foreach (DataTable table in dataSet.Tables)
		{
			bool doTable = true;
			// The SecurityCrud table is never reported. The method returns null when no other
			// table has changes.
			if (table.TableName == "SecurityCrud")
			{
				doTable = false;
			}
			//
			// Get details for table
			//
			if (doTable)
			{
				string detail = GetMemberChangedDetails(table, true);
				if (detail != null)
				{
					returnVal = HelperString.AddLine(returnVal, detail);
				}
			}
		}
		return returnVal;
	}
	#endregion
	#region GetMemberChangedDetails
	/// <summary>
	/// Get a comma separated list of changed columns
	/// </summary>
	public static string GetMemberChangedDetails(DataTable dataTable, bool addTableName)
	{
		string returnVal = null;
		foreach (DataRow row in dataTable.Rows)
		{
			// Deleted rows are handled before the Modified branch because their Current version
			// can't be read. Added and Deleted rows are only named, with no values.
			if (row.RowState == DataRowState.Added)
			{
				returnVal = HelperString.AddLine(returnVal, "Row Added");
			}
			else if (row.RowState == DataRowState.Deleted)
			{
				returnVal = HelperString.AddLine(returnVal, "Row Deleted");
			}
			else if (row.RowState == DataRowState.Modified)
			{
				string modifiedDetail = null;
				foreach (DataColumn column in dataTable.Columns)
				{
					// Columns whose name ends in "String" are skipped.
					if (!column.ColumnName.EndsWith("String"))
					{
						object originalValue = row[column, DataRowVersion.Original];
						object currentValue = row[column, DataRowVersion.Current];
						bool valueChange = true;
						// A change from DBNull to the type's default (0, MinValue, an empty string
						// or 0m) is not counted as a change.
						if (originalValue == System.DBNull.Value && currentValue.GetType() == typeof(int) && (int)currentValue == 0)
						{
							valueChange = false;
						}
						if (originalValue == System.DBNull.Value && currentValue.GetType() == typeof(DateTime) && (DateTime)currentValue == DateTime.MinValue)
						{
							valueChange = false;
						}
						if (originalValue == System.DBNull.Value && currentValue.GetType() == typeof(string) && string.IsNullOrEmpty((string)currentValue))
						{
							valueChange = false;
						}
						if (originalValue == System.DBNull.Value && currentValue.GetType() == typeof(decimal) && (decimal)currentValue == 0)
						{
							valueChange = false;
						}
						if (valueChange)
						{
							// Equals on boxed values compares both type and value. A change to a
							// Qty column from 3 to 5 is reported as "Qty 5 (3)".
							if (!originalValue.Equals(currentValue))
							{
								string newval = currentValue.ToString();
								newval = removeFormatting(newval);
								string original = originalValue.ToString();
								original = removeFormatting(original);
								string detail = column.ColumnName + " " + newval + " (" + original + ")";
								modifiedDetail = HelperString.AddWithComma(modifiedDetail, detail);
							}
						}
					}
				}
				if (modifiedDetail != null)
				{
					returnVal = HelperString.AddLine(returnVal, modifiedDetail);
				}
			}
		}
		if (returnVal != null)
		{
			if (addTableName)
			{
				// The "Table name" line is added above the details only when at least one change
				// was found.
				returnVal = HelperString.AddLine("Table " + dataTable.TableName, returnVal);
			}
		}
		return returnVal;
	}
	#endregion
	#region removeFormatting
	/// <summary>
	/// Remove any new lines
	/// </summary>
	private static string removeFormatting(string str)
	{
		// "\r\n" is replaced first so it becomes one space rather than two. This keeps each change
		// on a single line.
		str = str.Replace("\r\n", " ");
		str = str.Replace("\r", " ");
		str = str.Replace("\n", " ");
		str = str.Replace("<br>", " ");
		return str;
	}
	#endregion
}
#endregion
}
