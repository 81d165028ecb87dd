/*
 * Uploads, lists, downloads, deletes and renames files on an FTP server through FtpWebRequest,
 * each call building a fresh request from a base url, user name and password. The two FTPFile
 * overloads funnel into FTPUploadFile, which picks binary or ASCII transfer mode from the file
 * extension, reads the whole local file into memory and sends it with STOR. Remote paths are
 * formed by joining url and a file name with "/". Uploads set KeepAlive with a fixed connection
 * group name, so their connections can be reused, while delete and rename turn KeepAlive off.
 * Failures surface as exceptions rather than return values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;

namespace Veldazo
{
    public class HelperFTP
    {
        /// <summary>
        /// Uploads without SSL under an explicit remote name; a null or empty destinationFilename
        /// still falls back to the local file name inside FTPUploadFile.
        /// </summary>
        public static void FTPFile(string url, string user, string password, string pathAndFilename, string destinationFilename)
        {
            FTPUploadFile(url,user,password,false,pathAndFilename,destinationFilename);
        }
        /// <summary>
        /// Passes null as the destination, so the remote file keeps the local name, e.g.
        /// C:\out\a.txt is stored as url + "/a.txt".
        /// </summary>
        public static void FTPFile(string url, string user, string password, bool enableSSL, string pathAndFilename)
        {
            FTPUploadFile(url, user, password, enableSSL, pathAndFilename,null);
        }

        public static void FTPUploadFile(string url, string user, string password, bool enableSSL, string pathAndFilename, string destinationFilename)
        {
            // Only null is rejected here; any other bad path fails later when the file is read and
            // is rewrapped by the catch below.
            if (pathAndFilename == null)
                throw new Exception("Invalid filename to Upload");
            FileInfo fi = new FileInfo(pathAndFilename);

            if (string.IsNullOrEmpty(destinationFilename))
                destinationFilename = fi.Name;
            
            // The checks use Contains on the lowercased extension, so ".docx", ".xlsx", ".tgz" and
            // ".data" also count as binary; every other extension is sent in ASCII mode.
            bool isBinary = false;

            if (fi.Extension.ToLower().Contains("doc"))
                isBinary = true;
            if (fi.Extension.ToLower().Contains("xls"))
                isBinary = true;
            if (fi.Extension.ToLower().Contains("dat"))
                isBinary = true;
            if (fi.Extension.ToLower().Contains("jpg"))
                isBinary = true;
            if (fi.Extension.ToLower().Contains("png"))
                isBinary = true;
            if (fi.Extension.ToLower().Contains("zip"))
                isBinary = true;
            if (fi.Extension.ToLower().Contains("pdf"))
                isBinary = true;
            if (fi.Extension.ToLower().Contains("gz"))
                isBinary = true;

            // The remote name is appended after "/", so a url ending in "/" produces a double
            // slash in the request path.
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create(url + "/" + destinationFilename);
            FtpWebResponse res = null;
            req.Credentials = new NetworkCredential(user, password);
            // KeepAlive together with a shared ConnectionGroupName lets consecutive uploads reuse
            // the same pooled control connection.
            req.KeepAlive = true;
            req.ConnectionGroupName = "Veldazo";
            req.UseBinary = isBinary;
            req.UsePassive = true;
            req.Method = "STOR";
            // Timeout is in milliseconds, so 60000 allows 60 seconds for the request.
            req.Timeout = 60000;
            req.EnableSsl = enableSSL;

            byte[] bytes;
            try
            {
                // Binary files are sent byte for byte.
                if (isBinary)
                {
                    bytes = File.ReadAllBytes(pathAndFilename);

                }
                else
                {
                    // Text files are decoded by StreamReader, which uses UTF-8 unless it detects a
                    // byte order mark, and are then re-encoded as UTF-8 without a mark, so the
                    // uploaded bytes can differ from the file on disk.
                    string contents=string.Empty;
                    using (var stream = File.Open(pathAndFilename, FileMode.Open))
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            contents = reader.ReadToEnd();
                            reader.Close();
                            stream.Close();
                        }
                    }
                    bytes = System.Text.Encoding.UTF8.GetBytes(contents);
                }
            }
            catch (Exception ex)
            {
                // Any read failure is rethrown with the path in the message and the original
                // exception kept as InnerException.
                throw new Exception(string.Format("Could not read file [{0}]: {1}", pathAndFilename, ex.Message), ex);
            }
            
            // ContentLength is the length of the prepared byte array, which for text files is the
            // re-encoded size rather than the file size on disk.
            req.ContentLength = bytes.Length;
            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(bytes, 0, bytes.Length);
                reqStream.Close();

                // The response is fetched only after the request stream has been written and
                // closed; status 226 (ClosingData) means the transfer completed, and any other
                // status throws with the server's description.
                res = (FtpWebResponse)req.GetResponse();
                res.Close();
                if (res.StatusCode != FtpStatusCode.ClosingData)
                    throw new Exception("File Transfer [" + url + "] Upload " + pathAndFilename + " Failed [" + res.StatusDescription + "]");
            }
        }

        /// <summary>
        /// Sends NLST and returns one entry per response line, in the order the server sends them;
        /// an empty directory yields an empty list.
        /// </summary>
        public static List<string> FTPListDirectory(string url, string user, string password, bool enableSSL)
        {
            FtpWebRequest lstRequest = (FtpWebRequest)WebRequest.Create(url);
            lstRequest.Method = WebRequestMethods.Ftp.ListDirectory;
            lstRequest.EnableSsl = enableSSL;
            lstRequest.Credentials = new NetworkCredential(user, password);
            using (FtpWebResponse lstRespone = (FtpWebResponse)lstRequest.GetResponse())
            using (Stream ftpStream = lstRespone.GetResponseStream())
            using (StreamReader ftpReader = new StreamReader(ftpStream))
            {
                List<string> files = new List<string>();
                while (!ftpReader.EndOfStream)
                {
                    string file = ftpReader.ReadLine();
                    files.Add(file);
                }
                ftpReader.Close();
                lstRespone.Close();
                return files;
            }
        }

        public static void FTPDownloadFile(string url, string user, string password, bool enableSSL, string filename, string destinationPathAndFileName)
        {
            // Any existing file at destinationPathAndFileName is overwritten because the file is
            // opened with FileMode.Create.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url + "/" + filename);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.EnableSsl = enableSSL;
            request.Credentials = new NetworkCredential(user, password);
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (FileStream fileStream = new FileStream(destinationPathAndFileName, FileMode.Create))
            {
                // Copies in 2048-byte chunks until Read returns 0, so the whole download never has
                // to sit in memory at once.
                int bufferSize = 2048;
                byte[] buffer = new byte[bufferSize];
                int bytesread = stream.Read(buffer, 0, bufferSize);
                while (bytesread > 0)
                {
                    fileStream.Write(buffer, 0, bytesread);
                    bytesread = stream.Read(buffer, 0, bufferSize);
                }
                stream.Close();
                fileStream.Close();
                response.Close();
            }
        }

        /// <summary>
        /// A server-side failure, such as a missing file, shows up as an exception from
        /// GetResponse; nothing is returned.
        /// </summary>
        public static void FTPDeleteFile(string url, string user, string password, bool enableSSL,string filename)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url + "/" + filename);
            request.Method = WebRequestMethods.Ftp.DeleteFile;
            request.EnableSsl = enableSSL;
            request.KeepAlive = false;
            request.Credentials = new NetworkCredential(user, password);
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            response.Close();
        }

        public static void FTPRenameFile(string url, string user, string password,bool enableSSL,string filename, string newFilename)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url + "/" + filename);
            request.Method = WebRequestMethods.Ftp.Rename;
            request.EnableSsl = enableSSL;
            request.KeepAlive = false;
            request.Credentials = new NetworkCredential(user, password);
            // The new name is sent exactly as given, without the url prefix that the source name
            // gets.
            request.RenameTo = newFilename;
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            response.Close();
        }
  
    }
}
