/*
 * Exercises HelperExport, HelperImport, HelperIO and HelperProcess against real files in a new
 * temporary folder made for each test instance. It covers CSV and TSV round trips, text and byte
 * writes, exception logging, gzip, image loading and starting a program. Writes with false as the
 * last argument append and writes with true replace, which the line counts below rely on.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading;
using Xunit;

namespace Veldazo.Tests
{
    public class FileTests
    {
        /// <summary>
        /// A new GUID folder for each instance keeps the tests' files apart, since xUnit builds the
        /// class again for each test.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public FileTests()
        {
            Directory.CreateDirectory(folder);
            // The invariant culture makes the exported decimals use a dot.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        static DataTable MakeTable()
        {
            DataTable table = new DataTable("Orders");
            table.Columns.Add("Name");
            // The formats in ExtendedProperties control how the CSV export writes these columns.
            // The rows put commas and double quotes into the data to test quoting.
            table.Columns.Add("Amount", typeof(decimal)).ExtendedProperties.Add("DecimalFormatter", "0.00");
            table.Columns.Add("When", typeof(DateTime)).ExtendedProperties.Add("DateFormatter", "yyyy-MM-dd");
            table.Columns.Add("Note");
            table.Rows.Add("Smith, John", 12.5m, new DateTime(2024, 3, 5, 9, 30, 0), "said \"hi\"");
            table.Rows.Add("Lee", 3m, new DateTime(2024, 12, 25), "\"quoted\", with comma");
            return table;
        }

        [Fact]
        public void TableRoundTripsThroughCsv()
        {
            string file = Path.Combine(folder, "orders.csv");

            HelperExport.SaveTableToCSV(file, MakeTable());
            DataTable table = HelperImport.LoadTableFromCSV(file, "Orders");

            Assert.Equal("Name,Amount,When,Note", File.ReadAllLines(file)[0]);
            // Everything comes back as text in the export formats: 12.5 as 12.50 and the date
            // without its 9:30 time, with the comma and the quotes intact.
            Assert.Equal(new object[] { "Smith, John", "12.50", "2024-03-05", "said \"hi\"" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Lee", "3.00", "2024-12-25", "\"quoted\", with comma" }, table.Rows[1].ItemArray);
            HelperImport.CheckColumnExistsInDataTable(table, "Note");
            Assert.Equal("Column [Missing] must be in the csv file", Assert.Throws<Exception>(() => HelperImport.CheckColumnExistsInDataTable(table, "Missing")).Message);

            DataTable notes = new DataTable();
            notes.Columns.Add("Size 12\"");
            notes.Rows.Add("two\r\nlines");
            HelperExport.SaveTableToCSV(file, notes);
            // A field with a quote or a line break is quoted, an inner quote is doubled, and the
            // CR LF stays inside the quoted field.
            Assert.Equal("\"Size 12\"\"\"\r\n\"two\r\nlines\"\r\n", File.ReadAllText(file));
            HelperIO.WriteTableToCSVTextFile(file, notes, false);
            // The file held three lines and false appended three more: the header plus the row
            // whose field spans two lines.
            Assert.Equal(6, File.ReadAllLines(file).Length);

            notes.Columns[0].ExtendedProperties.Add("DateFormatter", "yyyy");
            Assert.Throws<FormatException>(() => HelperExport.SaveTableToCSV(file, notes));
            // Opening with FileShare.None succeeds only if the failed export let go of the file.
            File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }

        [Fact]
        public void TableRoundTripsThroughTsv()
        {
            string file = Path.Combine(folder, "orders.tsv");
            DataTable source = MakeTable();

            HelperExport.SaveTableToTSV(file, source);
            DataTable table = HelperImport.LoadTableFromTSV(file, "Orders");

            Assert.Equal(new[] { "Name", "Amount", "When", "Note" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName, table.Columns[3].ColumnName });
            Assert.Equal(2, table.Rows.Count);
            // The TSV export ignores the DateFormatter, so the date reads back as the DateTime's
            // own ToString text.
            Assert.Equal(source.Rows[0]["When"].ToString(), table.Rows[0]["When"]);
            Assert.Equal("said \"hi\"", table.Rows[0]["Note"]);
            HelperIO.WriteTableToTSVTextFile(file, source, false);
            Assert.Equal(6, File.ReadAllLines(file).Length);
        }

        [Fact]
        public void EmptyFilesGiveEmptyTables()
        {
            string file = Path.Combine(folder, "empty.csv");
            File.WriteAllText(file, "");

            Assert.Empty(HelperImport.LoadTableFromCSV(file, "x").Columns);
            Assert.Empty(HelperImport.LoadTableFromTSV(file, "x").Columns);
        }

        [Fact]
        public void TextFilesAreReplacedOrAppended()
        {
            string file = Path.Combine(folder, "log.txt");

            HelperIO.WriteToTextFile(file, "a", false);
            HelperIO.WriteToTextFile(file, "b", false);
            // The second false call appended to the first; the true call below replaces the file.
            Assert.Equal("ab", HelperIO.ReadFromTextFile(file));
            HelperIO.WriteToTextFile(file, "c", true);
            Assert.Equal("c", HelperIO.ReadFromTextFile(file));
        }

        [Fact]
        public void BytesAreWrittenExactly()
        {
            string file = Path.Combine(folder, "raw.bin");

            HelperIO.WriteExactBytesToFile(file, "\u00e9\u0001A");
            // Each character is written as one byte equal to its code, so é is 0xE9 and not the
            // two bytes of UTF-8.
            Assert.Equal(new byte[] { 0xE9, 0x01, 0x41 }, File.ReadAllBytes(file));
            HelperIO.WriteBytesToFile(file, new byte[] { 7 });
            Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(file));

            string pdf = HelperIO.WritePdfBytesToNewTempFile(new byte[] { 0x25, 0x50, 0x44, 0x46 });
            Assert.EndsWith(".pdf", pdf);
            Assert.Equal("%PDF", File.ReadAllText(pdf));
            // The temporary file gets a .pdf name, and no .tmp file with the same name is left
            // beside it.
            Assert.False(File.Exists(Path.ChangeExtension(pdf, ".tmp")));
        }

        [Fact]
        public void ExceptionsAreLogged()
        {
            string file = Path.Combine(folder, "errors.log");
            Exception plain = new Exception("outer", new Exception("inner"));
            Exception fromControl = new Exception("grid failed");
            fromControl.Data["ParentControl"] = "customerGrid";

            HelperIO.LogException(file, "ann", plain);
            HelperIO.LogException(file, "bob", fromControl);

            string log = File.ReadAllText(file);
            Assert.Contains("User :: ann", log);
            Assert.Contains("Exception :: outer", log);
            Assert.Contains("InnerException :: inner", log);
            // With ParentControl in the exception's Data the entry is laid out differently: the
            // user, a line break, the message, then a Parent Control line.
            Assert.Contains("bob\r\ngrid failed", log);
            Assert.Contains("Parent Control: customerGrid", log);
        }

        [Fact]
        public void FilesAreGzipped()
        {
            string file = Path.Combine(folder, "report.txt");
            File.WriteAllText(file, "report body");

            string zip = HelperIO.CompressFile(file);

            // The .gz extension replaces the old one rather than being added to it, and the
            // content must decompress with GZipStream.
            Assert.Equal(Path.Combine(folder, "report.gz"), zip);
            using (StreamReader reader = new StreamReader(new GZipStream(File.OpenRead(zip), CompressionMode.Decompress)))
            {
                Assert.Equal("report body", reader.ReadToEnd());
            }
            Assert.Equal("Cannot conpress an already zipped file", Assert.Throws<Exception>(() => HelperIO.CompressFile(zip)).Message);
        }

        [Fact]
        public void ReadImageFromFileLoadsTheBitmap()
        {
            string path = Path.Combine(folder, "image.png");
            using (Bitmap bitmap = new Bitmap(3, 2))
            {
                bitmap.SetPixel(1, 1, Color.Red);
                bitmap.Save(path, ImageFormat.Png);
            }

            System.Drawing.Image image = HelperIO.ReadImageFromFile(path);

            Assert.Equal(new Size(3, 2), image.Size);
            // The loaded image must keep its size and pixel colours, here a red pixel at (1, 1).
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)image).GetPixel(1, 1).ToArgb());
            Assert.Null(HelperIO.ReadImageFromFile(""));
        }

        [Fact]
        public void RunProcessStartsAProgramWithArgumentsInItsFolder()
        {
            string script = Path.Combine(folder, "run.sh");
            // The script writes its working folder and arguments to out.tmp and then renames it.
            // So out.txt appears only once it is complete, and the poll below never reads half a
            // file.
            File.WriteAllText(script, "#!/bin/sh\necho \"$(pwd) $*\" > out.tmp && mv out.tmp out.txt\n");
            Process.Start("chmod", "+x " + script).WaitForExit();

            HelperProcess.RunProcess(script, "one two");

            string output = Path.Combine(folder, "out.txt");
            // The test polls for up to 100 × 100 ms, which is ten seconds, instead of assuming the
            // program has finished when RunProcess returns.
            for (int i = 0; i < 100 && !File.Exists(output); i++)
            {
                Thread.Sleep(100);
            }
            // The program must run with its own folder as the working directory and get the
            // arguments as given.
            Assert.Equal(folder + " one two", File.ReadAllText(output).Trim());
        }
    }
}
