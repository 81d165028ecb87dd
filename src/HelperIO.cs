/*
 * Static file helpers for writing or appending text, writing raw bytes, and saving PDF bytes under
 * a temporary name. They also export a DataTable as tab- or comma-separated text, read text back,
 * append exception details to a log, load an image and gzip-compress a file. The methods share no
 * state. The CSV writer calls HelperObject to convert and format cells whose columns carry
 * formatting hints in their extended properties. HelperExport calls both table writers with
 * deleteIfFound set to true.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Veldazo
{
    public class HelperIO
    {
        /// <summary>
        /// deleteIfFound only matters when the file exists: true replaces its content and false
        /// appends textToWrite. A missing file is created either way.
        /// </summary>
        public static void WriteToTextFile(string filename, string textToWrite, bool deleteIfFound)
        {
            //If they want to delete it always anyway
            if (File.Exists(filename) && deleteIfFound != false)
            {
                File.Delete(filename);
                using (StreamWriter sw = File.CreateText(filename))
                {
                    sw.Write(textToWrite);
                    sw.Close();
                }
            }
            else if (File.Exists(filename))
            {
                using (var sw = File.AppendText(filename))
                {
                    sw.Write(textToWrite);
                    sw.Close();
                }
            }
            else
            {
                //Doesnt Exist And They Don't Want To Delete It/ /if it doesnt exist we have to create it
                using (var sw = File.CreateText(filename))
                {
                    sw.Write(textToWrite);
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Each char is cast to a byte, keeping only its low 8 bits, so the text is written one
        /// byte per character with no encoding. For example, 'é' (U+00E9) becomes 0xE9 and '€'
        /// (U+20AC) becomes 0xAC. Any existing file is deleted first.
        /// </summary>
        public static void WriteExactBytesToFile(string filename, string textToWrite)
        {
            if (File.Exists(filename)) File.Delete(filename);

            char[] bytes = textToWrite.ToCharArray();

            using (var fileStream = File.Create(filename))
            {
                foreach (var bt in bytes)
                    fileStream.WriteByte((byte)bt);
                fileStream.Close();
            }
        }

        /// <summary>
        /// Writes the array one byte at a time to a freshly created file, replacing any existing
        /// one.
        /// </summary>
        public static void WriteBytesToFile(string filename, byte[] bytes)
        {
            if (File.Exists(filename)) File.Delete(filename);

            using (var fileStream = File.Create(filename))
            {
                foreach (var bt in bytes)
                    fileStream.WriteByte(bt);
                fileStream.Close();
            }
        }

        public static string WritePdfBytesToNewTempFile(byte[] bytes)
        {
            // GetTempFileName creates an empty, uniquely named .tmp file. That file is deleted and
            // only its name is reused, with a .pdf extension in the same folder, so tmp1A2B.tmp
            // becomes tmp1A2B.pdf. Nothing here deletes the returned file.
            string filename = Path.GetTempFileName();
            File.Delete(filename);
            string directory = Path.GetDirectoryName(filename);
            string tempFileName = Path.GetFileNameWithoutExtension(filename);

            filename = directory + Path.DirectorySeparatorChar + tempFileName + ".pdf";

            using (FileStream fileStream = File.Create(filename))
            {
                foreach (var bt in bytes)
                    fileStream.WriteByte(bt);
                fileStream.Close();
            }
            return filename;
        }

        public static void WriteTableToTSVTextFile(string filename, DataTable tableToWrite, bool deleteIfFound)
        {
            //Delete The Old File (If any)
            if (File.Exists(filename))
                if (deleteIfFound)
                    File.Delete(filename);

            // deleteIfFound chooses between a new file and appending, so an appended export
            // repeats the header row after the existing content.
            StreamWriter swTSVFile = deleteIfFound ? File.CreateText(filename) : File.AppendText(filename);

            // isFirstLoop puts a tab between values but not before the first one, giving lines
            // such as "Id\tName" ended by CRLF.
            bool isFirstLoop = true;
            //First Print The Column Names
            foreach (DataColumn column in tableToWrite.Columns)
            {
                //Do Not Put A Tab Before The First Value
                if (isFirstLoop)
                    isFirstLoop = false;
                else
                    swTSVFile.Write("\t");

                swTSVFile.Write(column.ColumnName);
            }
            swTSVFile.Write("\r\n");

            //Then print all the rows

            //going through all rows
            foreach (DataRow dr in tableToWrite.Rows)
            {
                //going through all cells in the rows
                isFirstLoop = true;
                foreach (DataColumn column in tableToWrite.Columns)
                {
                    //Do Not Put A Tab Before The First Value
                    if (isFirstLoop)
                        isFirstLoop = false;
                    else
                        swTSVFile.Write("\t");

                    // Cells are written with ToString() and no quoting or escaping, so a tab or
                    // line break inside a value is written as it is; DBNull cells come out empty.
                    swTSVFile.Write(dr[column].ToString());
                }

                swTSVFile.Write("\r\n");
            }

            swTSVFile.Close();
        }

        public static void WriteTableToCSVTextFile(string filename, DataTable tableToWrite, bool deleteIfFound)
        {
            //Delete The Old File (If any)
            if (File.Exists(filename))
                if (deleteIfFound)
                    File.Delete(filename);

            // Same create-or-append choice as the TSV writer, but here the writer sits in a using
            // block, so it is disposed if a write throws.
            using (StreamWriter swCSVFile = deleteIfFound ? File.CreateText(filename) : File.AppendText(filename))
            {

                bool isFirstLoop = true;
                //First Print The Column Names
                foreach (DataColumn column in tableToWrite.Columns)
                {
                    //Do Not Put A Comma Before The First Value
                    if (isFirstLoop)
                        isFirstLoop = false;
                    else
                        swCSVFile.Write(",");

                    //CSV files escape quotes with a double quote
                    //if any strings have a comma, a quote or a line break in them then surround the whole field in quotes
                    //http://en.wikipedia.org/wiki/Comma-separated_values
                    var columnHeader = column.ColumnName;
                    // Quotes are doubled first, then the field is wrapped in quotes if it holds a
                    // comma, quote, CR or LF. For example, He said "hi", ok becomes "He said
                    // ""hi"", ok".
                    columnHeader = columnHeader.Replace("\"", "\"\"");
                    if (columnHeader.Contains(",") || columnHeader.Contains("\"") || columnHeader.Contains("\n") || columnHeader.Contains("\r"))
                        columnHeader = "\"" + columnHeader + "\"";
                    swCSVFile.Write(columnHeader);
                }
                swCSVFile.Write("\r\n");

                //Then print all the rows

                //going through all rows
                foreach (DataRow dr in tableToWrite.Rows)
                {
                    //going through all cells in the rows
                    isFirstLoop = true;
                    foreach (DataColumn column in tableToWrite.Columns)
                    {
                        //Do Not Put A Comma Before The First Value
                        if (isFirstLoop)
                            isFirstLoop = false;
                        else
                            swCSVFile.Write(",");

                        string text = dr[column].ToString();

                        //You could have a decimal field as a string, which is already formatted properly
                        //an extended property can be created to say what format
                        if (column.ExtendedProperties.ContainsKey("DecimalFormatter"))
                        {
                            string fmt = HelperObject.ObjectToString(column.ExtendedProperties["DecimalFormatter"]);
                            text = HelperObject.ObjectToDecimal(dr[column]).ToString(fmt);
                        }
                        if (column.ExtendedProperties.ContainsKey("DateFormatter"))
                        {
                            string fmt = HelperObject.ObjectToString(column.ExtendedProperties["DateFormatter"]);
                            text = HelperObject.ObjectToDateTime(dr[column]).ToString(fmt);
                        }


                        // Escaping runs after formatting, so a formatted value that gains a comma
                        // gets quoted. For example, 1234.5 with format N2, under a culture that
                        // groups digits with commas, becomes "1,234.50".
                        text = text.Replace("\"", "\"\"");
                        if (text.Contains(",") || text.Contains("\"") || text.Contains("\n") || text.Contains("\r"))
                            text = "\"" + text + "\"";
                        swCSVFile.Write(text);
                    }

                    swCSVFile.Write("\r\n");
                }

                swCSVFile.Close();
            }
        }

        public static string ReadFromTextFile(string filename)
        {
            string result = "";

            //Have To have Find Try And Catch
            try
            {
                // StreamReader picks the encoding from a byte order mark and defaults to UTF-8.
                // The catch only rethrows, so a missing file or any read error reaches the caller
                // unchanged.
                using (var sr = new StreamReader(filename))
                {
                    // Read the stream to a string
                    result = sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }



        public static void LogException(string errorLogPathAndFilename, string userName, Exception e)
        {
            // A null or empty path falls back to a file name relative to the current directory.
            // FileMode.Append creates the file if it is missing and writes at its end.
            if (string.IsNullOrEmpty(errorLogPathAndFilename))
                errorLogPathAndFilename = "VeldazoErrors.Log";
            FileStream fs = new FileStream(errorLogPathAndFilename, FileMode.Append);
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            // If the exception's Data holds a ParentControl entry, a compact block with time,
            // user, message, stack and that entry is written. Otherwise a labelled block is
            // written, which also lists the message of the first inner exception only.
            if (e.Data.Contains("ParentControl"))
            {
                message.AppendFormat("\r\n\r\n*******\r\n{0} {1}\r\n{2}\r\n\r\n{3}\r\n\r\nParent Control: {4}",
                    System.DateTime.Now.ToString(),
                    userName,
                    e.Message,
                    e.StackTrace,
                    e.Data["ParentControl"]);
            }
            else
            {
                message.Append("\r\n\r\n******* ");
                message.Append("\r\nDateTime :: " + System.DateTime.Now.ToString());
                message.Append("\r\nUser :: " + userName);
                message.Append("\r\nException :: " + e.Message);
                if (e.InnerException != null)
                    message.Append("\r\nInnerException :: " + e.InnerException.Message);
                message.Append("\r\nStack :: " + e.StackTrace);
                message.Append("\r\n");
            }

            // GetBytes does not emit a byte order mark, so the text is appended as plain UTF-8
            // with no mark added to the log.
            var enc = new System.Text.UTF8Encoding(true);
            var bytes = enc.GetBytes(message.ToString());
            fs.Write(bytes, 0, bytes.Length);
            fs.Close();
        }

        public static System.Drawing.Image ReadImageFromFile(string fileName)
        {
            // A null or empty name returns null instead of throwing.
            if (string.IsNullOrEmpty(fileName))
                return null;


            System.Drawing.Image result = null;

            // The file is read fully into memory and closed before decoding, so it is not left
            // locked. The MemoryStream is not disposed because Image.FromStream needs its stream
            // to stay open for the image's lifetime.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

            byte[] b = new byte[fs.Length];
            fs.Read(b, 0, b.Length);
            fs.Close();

            MemoryStream ms = new MemoryStream(b.Length);
            ms.Write(b, 0, b.Length);
            ms.Position = 0;

            result = System.Drawing.Image.FromStream(ms);

            return result;
        }

        public static string CompressFile(string pathAndFilename)
        {
            FileInfo fileToBeCompressed = new FileInfo(pathAndFilename);

            // A file already ending in .gz, compared case-insensitively, is refused.
            if (fileToBeCompressed.Extension.ToLower() == ".gz")
                throw new Exception("Cannot conpress an already zipped file");

            String compressedPathAndFilename = Path.GetDirectoryName(pathAndFilename) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(pathAndFilename) + ".gz";

            FileStream sourceFile = new FileStream(pathAndFilename, FileMode.Open, FileAccess.Read, FileShare.Read);
            // The whole source is loaded into one buffer and written through a GZipStream in a
            // single call. The source file is left in place and the .gz path is returned.
            byte[] buffer = new byte[sourceFile.Length];

            sourceFile.Read(buffer, 0, buffer.Length);
            sourceFile.Close();



            using (var fStream = File.Create(compressedPathAndFilename))
            {
                //Store Everything Inside A Gzip Stream!
                using (GZipStream compressionStream = new GZipStream(fStream, CompressionMode.Compress))
                {
                    compressionStream.Write(buffer, 0, buffer.Length);
                    compressionStream.Close();
                }

                fStream.Close();
            }

            return compressedPathAndFilename;
        }
    }
}
