/*
 * Launches files through the Windows shell. It either runs them from their own folder with
 * optional arguments or opens them with the registered program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;

namespace Veldazo
{
    /// <summary>
    /// Summary description for HelperProcess.
    /// </summary>
    public class HelperProcess
    {
        public static void RunProcess(string filename)
        {
            RunProcess(filename, null);
        }

        public static void RunProcess(string filename, string arguments)
        {
            FileInfo fileInfo = null;

            try
            {
                fileInfo = new FileInfo(filename);
                ProcessStartInfo startInfo = new ProcessStartInfo(filename);
                startInfo.UseShellExecute = true;
                // The working directory is the file's folder, which FileInfo resolves against the
                // current directory when filename is relative.
                startInfo.WorkingDirectory = fileInfo.DirectoryName;
                if (!string.IsNullOrEmpty(arguments))
                {
                    startInfo.Arguments = arguments;
                }
                Process.Start(startInfo);
            }
            catch (Win32Exception win32ex)
            {
                // Native errors 2 (file not found), 5 (access denied) and 1155 (no program
                // associated with the extension) are rethrown as plain Exceptions with friendlier
                // text. Any other Win32Exception is rethrown unchanged, and exceptions of other
                // types are not caught.
                if (win32ex.NativeErrorCode == 2)
                {
                    throw new Exception(win32ex.Message + ". Check full path and filename [" + filename + "]");
                }
                if (win32ex.NativeErrorCode == 5)
                {
                    throw new Exception(win32ex.Message + ". You do not have permission to print this file.");
                }
                if (win32ex.NativeErrorCode == 1155)
                {
                    throw new Exception("The File Extension (" + fileInfo.Extension + ") is not associated with a program. Please contact your System Administrator.");
                }
                else
                {
                    throw;
                }
            }
        }

        public static void OpenFile(string filename)
        {
            Process process = new Process();
            process.StartInfo.Verb = "Open";
            process.StartInfo.FileName = filename;
            process.StartInfo.CreateNoWindow = false;


            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            // Starts the registered program and returns at once without waiting.
            process.Start();
        }
    }
}
