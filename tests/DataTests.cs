/*
 * Checks HelperDataSet on tables built in memory: renaming columns to positional V names and back,
 * turning an enum into a value and display table, writing rows as CSV text, building SQL Server
 * connection strings and summing up the changes in a DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace Veldazo.Tests
{
    public class DataTests
    {
        [Fact]
        public void ColumnNamesGoToVxAndBack()
        {
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add("Customer");
            table.Columns.Add("Name");
            table.Columns.Add("Balance Owing");

            // Columns are renamed by position to V0 and V1. The reverse call on the same DataSet
            // restores the original names, including the one with a space.
            HelperDataSet.ChangeColumnNamesToVx(dataSet);
            Assert.Equal(new[] { "V0", "V1" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName });
            HelperDataSet.ChangeColumnNamesFromVx(dataSet);
            Assert.Equal(new[] { "Name", "Balance Owing" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName });
            // A null DataSet is expected to pass without an exception.
            HelperDataSet.ChangeColumnNamesToVx((DataSet)null);
        }

        [Fact]
        public void EnumBecomesATable()
        {
            DataTable table = HelperDataSet.MakeDataTableFromEnum(typeof(enumPersonType));

            Assert.Equal(9, table.Rows.Count);
            // Row 4 holds the enum value in its first column and the display text in its second.
            Assert.Equal(new object[] { 4, "Accounts Payable" }, table.Rows[4].ItemArray);
            DataRow[] ages = HelperDataSet.MakeDataTableFromEnum(typeof(enumAccountAge)).Select();
            Assert.Equal(ages.Length, ages.Select(r => r["DisplayMember"]).Distinct().Count());
        }

        [Fact]
        public void RowsAndHeadersAsCsv()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Qty", typeof(int));
            table.Columns.Add("Code");
            DataRow row = table.Rows.Add("Say \"hi\"", 3, "0012");
            DataRow empty = table.Rows.Add(DBNull.Value, 0, "A1");

            Assert.Equal("Name,Qty,Code", HelperDataSet.GetCSVHeaderRowFromDataTable(table));
            Assert.Equal("\"Say 'hi'\",3,\"0012\"", HelperDataSet.GetCSVStringFromDataRow(row));
            // Only the numeric-looking text "0012" gets the = prefix, which makes Excel keep it as
            // text with its leading zeros. Inner double quotes still turn into single quotes.
            Assert.Equal("\"Say 'hi'\",3,=\"0012\"", HelperDataSet.GetCSVStringForExcelFromDataRow(row));
            Assert.Equal("\"\",0,\"A1\"", HelperDataSet.GetCSVStringForExcelFromDataRow(empty));
        }

        [Fact]
        public void ConnectionStrings()
        {
            SqlConnectionStringBuilder integrated = new SqlConnectionStringBuilder(HelperDataSet.GetConnectionString("srv", "", "pw", "db"));
            // With an empty user the string uses integrated security, does not persist security
            // info, sets a packet size of 4096 and drops the password passed in.
            Assert.Equal(new object[] { "srv", "db", true, false, 4096, "" }, new object[] { integrated.DataSource, integrated.InitialCatalog, integrated.IntegratedSecurity, integrated.PersistSecurityInfo, integrated.PacketSize, integrated.Password });
            SqlConnectionStringBuilder login = new SqlConnectionStringBuilder(HelperDataSet.GetConnectionString("srv", "ann", "p;w", "db;Pooling=false"));
            // With a user a SQL login is used. The values are escaped, so the semicolons in the
            // password and catalog stay inside those values and Pooling keeps its default of true.
            Assert.Equal(new object[] { "srv", "db;Pooling=false", false, true, "ann", "p;w", true }, new object[] { login.DataSource, login.InitialCatalog, login.IntegratedSecurity, login.PersistSecurityInfo, login.UserID, login.Password, login.Pooling });
        }

        [Fact]
        public void ChangedRowsAreDescribed()
        {
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add("Customer");
            table.Columns.Add("Name");
            table.Columns.Add("Count", typeof(int));
            table.Columns.Add("Amount", typeof(decimal));
            table.Columns.Add("When", typeof(DateTime));
            table.Columns.Add("NameString");
            DataRow modified = table.Rows.Add("A", 1, 5m, DBNull.Value, "x");
            DataRow defaulted = table.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, "x");
            DataRow deleted = table.Rows.Add("D", 1, 1m, DBNull.Value, "x");
            DataTable security = dataSet.Tables.Add("SecurityCrud");
            security.Columns.Add("Role");
            dataSet.AcceptChanges();

            modified["Name"] = "B\r\nC";
            modified["Count"] = 2;
            modified["NameString"] = "y";
            defaulted["Name"] = "";
            defaulted["Count"] = 0;
            defaulted["Amount"] = 0m;
            defaulted["When"] = DateTime.MinValue;
            deleted.Delete();
            table.Rows.Add("New", 1, 1m, DBNull.Value, "x");
            security.Rows.Add("Admin");

            // The expected text is the table name, then one line per changed row. The edited row
            // shows the new and old values of Name and Count, with its CR LF written as a space,
            // and leaves out the NameString edit. The row moved from DBNull to empty, zero or
            // MinValue gives no line, and SecurityCrud is not reported.
            Assert.Equal("Table Customer\r\nName B C (A), Count 2 (1)\r\nRow Deleted\r\nRow Added", HelperDataSet.GetMemberChangedDetails(dataSet));
            Assert.Null(HelperDataSet.GetMemberChangedDetails(new DataTable(), true));
        }
    }
}
