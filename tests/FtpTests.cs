/*
 * Runs one end-to-end pass against the local FTP server with its fixed login: three uploads, a
 * listing, downloads compared with the originals, a rename and deletes. Remote names start with a
 * new GUID on each run, so files left by earlier runs cannot clash.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Veldazo.Tests
{
    // Talks to the FTP server that stubs/setup.sh starts.
    public class FtpTests
    {
        const string Url = "ftp://127.0.0.1:2121";
        const string User = "veldazo";
        const string Password = "veldazo";

        [Fact]
        public void UploadListDownloadRenameAndDelete()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string id = Guid.NewGuid().ToString("N");
            string textFile = Path.Combine(folder, "notes.txt");
            // The text file holds a non-ASCII character and is compared as text after the round
            // trip.
            File.WriteAllText(textFile, "first line\nsecond line ünicode\n");
            string binaryFile = Path.Combine(folder, "data.dat");
            // All 256 byte values make any text-mode change in the transfer show up in the byte
            // comparison.
            File.WriteAllBytes(binaryFile, Enumerable.Range(0, 256).Select(i => (byte)i).ToArray());
            string pdfFile = Path.Combine(folder, id + ".pdf");
            File.WriteAllBytes(pdfFile, new byte[] { 0x25, 0x50, 0x44, 0x46, 0x0D, 0x0A, 0xE2, 0xE3, 0xCF, 0xD3 });

            HelperFTP.FTPFile(Url, User, Password, textFile, id + ".txt");
            HelperFTP.FTPUploadFile(Url, User, Password, false, binaryFile, id + ".dat");
            // This overload has no remote name, and the file is later fetched as id + ".pdf",
            // which is the local file name.
            HelperFTP.FTPFile(Url, User, Password, false, pdfFile);
            Assert.Contains(id + ".txt", HelperFTP.FTPListDirectory(Url, User, Password, false));

            HelperFTP.FTPDownloadFile(Url, User, Password, false, id + ".txt", Path.Combine(folder, "back.txt"));
            HelperFTP.FTPDownloadFile(Url, User, Password, false, id + ".dat", Path.Combine(folder, "back.dat"));
            Assert.Equal(File.ReadAllText(textFile), File.ReadAllText(Path.Combine(folder, "back.txt")));
            Assert.Equal(File.ReadAllBytes(binaryFile), File.ReadAllBytes(Path.Combine(folder, "back.dat")));
            HelperFTP.FTPDownloadFile(Url, User, Password, false, id + ".pdf", Path.Combine(folder, "back.pdf"));
            Assert.Equal(File.ReadAllBytes(pdfFile), File.ReadAllBytes(Path.Combine(folder, "back.pdf")));

            // After the rename and the delete, the listing must show the new name and neither of
            // the old ones.
            HelperFTP.FTPRenameFile(Url, User, Password, false, id + ".txt", id + ".renamed");
            HelperFTP.FTPDeleteFile(Url, User, Password, false, id + ".dat");
            var files = HelperFTP.FTPListDirectory(Url, User, Password, false);
            Assert.Contains(id + ".renamed", files);
            Assert.DoesNotContain(id + ".txt", files);
            Assert.DoesNotContain(id + ".dat", files);
            HelperFTP.FTPDeleteFile(Url, User, Password, false, id + ".renamed");
            // Deleting the remaining two leaves nothing from this run on the server.
            HelperFTP.FTPDeleteFile(Url, User, Password, false, id + ".pdf");
        }

        [Fact]
        public void UploadWithoutAFileNameFails()
        {
            Exception e = Assert.Throws<Exception>(() => HelperFTP.FTPFile(Url, User, Password, false, null));
            // A null file name is refused with this message.
            Assert.Equal("Invalid filename to Upload", e.Message);
        }
    }
}
