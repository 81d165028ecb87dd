/*
 * Hands PDF content to the Windows shell for printing or viewing. The byte-array overloads first
 * write the bytes to a randomly named .pdf file in the temp folder. Printing then goes through
 * HelperPrint.PrintFile and previewing through the shell Open verb.
 */
using System.IO;
using System.Diagnostics;

namespace Veldazo
{
    public class HelperPDF
    {
        #region Printing a PDF
        public static void PrintPDF(byte[] byteArray)
        {
            string filename = Path.GetTempPath();
            // The random name's own extension is stripped and .pdf appended, so the shell chooses
            // the PDF handler by extension.
            filename += Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
            filename += ".pdf";
            FileStream fs = new FileStream(filename, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(byteArray);
            // Closing the BinaryWriter also closes the FileStream, so the file is flushed and
            // released before another process opens it.
            bw.Close();

            HelperPrint.PrintFile(filename);
        }


        public static void PrintPDF(string filename)
        {
            HelperPrint.PrintFile(filename);
        }

        public static void PrintPDFFile(string filename)
        {
            HelperPrint.PrintFile(filename);
        }
        #endregion

        #region Preview 
        public static void PreviewPDF(byte[] byteArray)
        {
            string filename = Path.GetTempPath();
            filename += Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
            filename += ".pdf";
            FileStream fs = new FileStream(filename, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(byteArray);
            bw.Close();

            PreviewPDFFile(filename);
        }


        public static void PreviewPDF(string filename)
        {
            PreviewPDFFile(filename);
        }

        public static void PreviewPDFFile(string filename)
        {
            // Unlike printing, this starts the viewer and returns without waiting for it to exit.
            Process process = new Process();
            process.StartInfo.Verb = "Open";
            process.StartInfo.FileName = filename;
            process.StartInfo.CreateNoWindow = false;


            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            process.Start();
        }
        #endregion
    }
}
