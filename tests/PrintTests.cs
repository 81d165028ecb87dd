/*
 * Prints labels through HelperPrint to CUPS queues and reads back what each queue produced,
 * turning the resulting PDF into text lines with pdftotext so that wrapping can be checked. Run
 * starts a command-line tool and returns its standard output. PrintLabelAndReadLines sends a
 * label, then polls until a fresh PDF exists and the queue is empty. The assembly-wide setting
 * runs tests one at a time, because these tests share queues and an output folder, and another
 * test swaps the process-wide proxy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Veldazo.Tests
{
    // Prints to the label queues of stubs/setup.sh, whose cups-pdf backend writes each job as a PDF in $HOME/PDF.
    public class PrintTests
    {
        static string Run(string program, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(program, arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            using (Process process = Process.Start(startInfo))
            {
                // Standard output is read to the end before waiting for exit, so a process whose
                // output fills the pipe cannot block the wait.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        static string[] PrintLabelAndReadLines(string queue, string text)
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Backdated by 10 ms so that a PDF stamped at the same instant as the print call still
            // counts as new.
            DateTime start = DateTime.Now.AddMilliseconds(-10);

            HelperPrint.PrintLabel(queue, text);

            // Polls every 100 ms for up to 300 tries, about 30 seconds.
            for (int i = 0; i < 300; i++)
            {
                Thread.Sleep(100);
                string pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start) : null;
                // A PDF is read only once lpstat lists no pending jobs for the queue, so a file
                // still being written by the backend is not taken.
                if (pdf != null && Run("lpstat", "-o " + queue).Trim().Length == 0)
                {
                    // The -layout option keeps horizontal placement, so indented lines keep their
                    // leading spaces. Trailing blanks are trimmed and empty lines dropped.
                    return Run("pdftotext", "-layout \"" + pdf + "\" -").Split('\n').Select(l => l.TrimEnd()).Where(l => l.Trim().Length > 0).ToArray();
                }
            }
            throw new TimeoutException("No PDF from " + queue);
        }

        [Fact]
        public void LabelsWrapToTheWidthOfTheirPrinter()
        {
            // Brother first: once Mono has loaded the Dymo queue's settings, the Brother queue reports the Dymo paper for the rest of the process.
            string[] lines = PrintLabelAndReadLines("BrotherQL550", "Mr John Smithsonian-Worthington\r\n12345 Very Long Street Name Avenue\nWellington 6011");

            // Both \r\n and \n break lines, and over-long lines wrap at spaces.
            Assert.Equal(new[] { "Mr John", "Smithsonian-Worthington", "12345 Very Long Street", "Name Avenue", "Wellington 6011" }, lines.Select(l => l.Trim()));
            // Only the continuation lines produced by wrapping are indented.
            Assert.Equal(new[] { false, true, false, true, false }, lines.Select(l => l.StartsWith(" ")));

            lines = PrintLabelAndReadLines("DymoLabelWriter400", "Line1 alpha bravo charlie delta echo foxtrot golf\nLine2\nLine3\nLine4\nLine5\nLine6\nLine7");

            // Seven input lines plus one wrap would make eight lines. Only six reach the label, so
            // the last two input lines are dropped.
            Assert.Equal(new[] { "Line1 alpha bravo charlie delta echo", "foxtrot golf", "Line2", "Line3", "Line4", "Line5" }, lines);
        }

        [Fact]
        public void DefaultPrinterNameIsTheDefaultQueue()
        {
            // lpstat -d prints a label ending in a colon before the queue name, so the text after
            // the last colon is the name.
            Assert.Equal(Run("lpstat", "-d").Split(':').Last().Trim(), HelperPrint.GetDefaultPrinterName());
        }
    }
}
