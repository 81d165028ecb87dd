/*
 * Printer utilities that read and switch the Windows default printer, print files through the
 * shell and draw free text onto label stock. Label printing runs through a short-lived instance.
 * The static PrintLabel creates it, and privatePrintLabel picks the label printer type from the
 * printer's paper size names and stores the text with line breaks turned into tabs. The PrintPage
 * handler then reads those two fields to wrap and draw each line with the font and spacing for
 * that printer.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;

namespace Veldazo
{
    public class HelperPrint
    {

        /// <summary>
        /// Unknown remains when neither recognised paper name is found, and the page handler then
        /// draws nothing.
        /// </summary>
        enum enumLabelPrinterType { Unknown, BrotherQL550, DymoLabelWriter400 };

        enumLabelPrinterType labelPrinterType;
        string labelDetails;

        public static string GetDefaultPrinterName()
        {
            // A new PrintDialog's settings start on the system default printer, so its printer
            // name is the default's name.
            PrintDialog d = new System.Windows.Forms.PrintDialog();
            return d.PrinterSettings.PrinterName;
        }

        public static bool SetDefaultPrinterName(string printerName)
        {
            try
            {
                // Queries WMI Win32_Printer and sets the first printer whose name matches ignoring
                // case, returning false when none match. Any failure, including a null
                // printerName, is rethrown wrapped, with the original as the inner exception.
                using (ManagementObjectSearcher oSearcher = new ManagementObjectSearcher("select * from win32_printer"))
                using (System.Management.ManagementObjectCollection oCollection = oSearcher.Get())
                {
                    foreach (System.Management.ManagementObject oItem in oCollection)
                    {
                        string value = oItem["Name"].ToString();
                        if (value.ToUpper() == printerName.ToUpper())
                        {
                            oItem.InvokeMethod("SetDefaultPrinter", null);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("SetDefaultPrinterName failed.  Method not available on NT or W2000?", ex);
            }

            return false;
        }

        #region Label Printing


        /// <summary>
        /// Print to a label. Because of DYMO-LABEL limitations prints 
        /// a standard address label of, 3.5” x 1.125” 89mm x 28mm .
        /// If the number of character per line or number of lines exceeds capacity,
        /// only part of the text will appear on the label.
        /// </summary>
        /// <param name="text"></param>
        public static void PrintLabel(string uncPrinterPath, string text)
        {
            // An instance is needed because the PrintPage handler reads the printer type and the
            // text from fields set during this call.
            HelperPrint helper = new HelperPrint();
            helper.privatePrintLabel(uncPrinterPath, text);
        }

        #endregion

        #region Printing a PDF

        /// <summary>
        /// Print the specified PDF file. 
        /// Requires a PDF reader to be loaded which will then print the PDF file.
        /// 
        /// </summary>
        /// <param name="pathAndFilename"></param>
        public static void PrintPDF(string pathAndFilename)
        {
            PrintFile(pathAndFilename);
        }

        /// <summary>
        /// Print the specified File.
        /// </summary>
        /// <param name="filename"></param>
        public static void PrintFile(string filename)
        {
            // Uses the shell Print verb of whichever program is registered for the file type, and
            // blocks the caller until that process exits.
            Process process = new Process();
            process.StartInfo.Verb = "Print";
            process.StartInfo.FileName = filename;
            process.StartInfo.CreateNoWindow = false;
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
            process.Start();
            process.WaitForExit();
        }

        #endregion


        private void SetLabelDetails(string labelDetailsPassed)
        {
            this.labelDetails = labelDetailsPassed;
            // "\r\n" must be replaced before the single characters. Otherwise "A\r\nB" would
            // become "A\t\tB", with an empty field between the lines; in this order it becomes
            // "A\tB".
            this.labelDetails = this.labelDetails.Replace("\r\n", "\t");
            this.labelDetails = this.labelDetails.Replace("\n", "\t");
            this.labelDetails = this.labelDetails.Replace("\r", "\t");
        }

        private void privatePrintLabel(string uncPrinterPath, string text)
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

            PrinterSettings printerSettings = new PrinterSettings();
            labelPrinterType = enumLabelPrinterType.Unknown;

            printerSettings.PrinterName = uncPrinterPath;

            // When several paper sizes match, the last one enumerated decides both the paper size
            // and the printer type. The Dymo size is also switched to landscape.
            foreach (System.Drawing.Printing.PaperSize paperSize in printerSettings.PaperSizes)
            {
                // set the pageSettings.PaperSize to each specific paperSize to find a paperName
                //     we are looking for with a Brother QL550 printer
                if (paperSize.PaperName == "62mm")
                {
                    printerSettings.DefaultPageSettings.PaperSize = paperSize;
                    labelPrinterType = enumLabelPrinterType.BrotherQL550;
                }
                if (paperSize.PaperName == "30320 Address")
                {
                    printerSettings.DefaultPageSettings.PaperSize = paperSize;
                    labelPrinterType = enumLabelPrinterType.DymoLabelWriter400;
                    printerSettings.DefaultPageSettings.Landscape = true;

                }

            }


            pd.PrinterSettings = printerSettings;



            // The handler is attached and the text stored before Print raises PrintPage. Only one
            // page is printed because HasMorePages is never set.
            pd.PrintPage += new PrintPageEventHandler
               (this.printDocument_PrintPage);

            this.SetLabelDetails(text);
            pd.Print();
        }

        private void printThisLineBrotherQL550(string line, ref int printOffset, Graphics g)
        {
            string newLine = "";

            System.Drawing.Font printFont = new System.Drawing.Font("Verdana", 18);

            for (int i = 0; i < HelperString.FieldCount(line, ' '); i++)
            {
                string word = HelperString.Field(line, i, ' ');
                // Wraps on word boundaries at 25 characters. A continuation line starts with two
                // spaces plus the joining space, so it is indented by three. Lines are drawn 30
                // units apart from x = 20.
                if (newLine.Length + 1 + word.Length > 25)
                {
                    g.DrawString(newLine, printFont, Brushes.Black, 20, printOffset);
                    printOffset += 30;
                    newLine = "  ";
                }
                if (newLine.Length > 0)
                {
                    newLine += " ";
                }
                newLine += word;
            }

            if (newLine.Length > 0)
            {
                g.DrawString(newLine, printFont, Brushes.Black, 20, printOffset);
                printOffset += 30;
            }
            printFont.Dispose();
        }

        private void printThisLineDymoLabelWriter400(string line, ref int printOffset, Graphics g)
        {
            string newLine = "";

            System.Drawing.Font printFont = new System.Drawing.Font("Verdana", 12);

            for (int i = 0; i < HelperString.FieldCount(line, ' '); i++)
            {
                string word = HelperString.Field(line, i, ' ');
                // Same wrapping but at 40 characters, with no indent, a smaller font, x = 0 and
                // 15-unit line spacing.
                if (newLine.Length + 1 + word.Length > 40)
                {
                    g.DrawString(newLine, printFont, Brushes.Black, 0, printOffset);
                    printOffset += 15;
                    newLine = "";
                }
                if (newLine.Length > 0)
                {
                    newLine += " ";
                }
                newLine += word;
            }

            if (newLine.Length > 0)
            {
                g.DrawString(newLine, printFont, Brushes.Black, 0, printOffset);
                printOffset += 15;
            }
            printFont.Dispose();
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            int printOffset = 0;

            if (labelPrinterType == enumLabelPrinterType.BrotherQL550)
            {
                // Brother labels start 20 units down; Dymo labels start at the top.
                printOffset = 20;
            }


            int fieldCount = HelperString.FieldCount(this.labelDetails, '\t');
            for (int i = 0; i < fieldCount; i++)
            {
                string text = HelperString.Field(this.labelDetails, i, '\t');
                if (labelPrinterType == enumLabelPrinterType.BrotherQL550)
                {
                    // The limit is checked only before each field, so a long field can still wrap
                    // past it. For Dymo, lines at 0, 15, ..., 75 fit, so at most six single-line
                    // fields print before the offset reaches 90 and the loop stops.
                    if (printOffset > 700)
                    {
                        break;
                    }
                    this.printThisLineBrotherQL550(text, ref printOffset, g);
                }
                if (labelPrinterType == enumLabelPrinterType.DymoLabelWriter400)
                {
                    if (printOffset >= 90)
                    {
                        break;
                    }
                    this.printThisLineDymoLabelWriter400(text, ref printOffset, g);
                }
            }
        }
    }
}
