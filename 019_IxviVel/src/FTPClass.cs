using System;
using System.IO;
using System.Net;

namespace IxviVel
{
    /// <summary>
    /// Downloads a file from the update FTP server (SystemSet.ini's [FTPServer] IP, User, PassWrd).
    /// </summary>
    public class FTPClass
    {
        private readonly string host;
        private readonly string user;
        private readonly string password;

        public FTPClass(string host, string user, string password)
        {
            this.host = host;
            this.user = user;
            this.password = password;
        }

        /// <summary>
        /// Saves remotePath (relative to the server's root) into localDir under its own file name;
        /// errInfo is empty on success, else the failure's message, and no file is left behind.
        /// </summary>
        public void Download(string localDir, string remotePath, out string errInfo)
        {
            errInfo = "";
            string localFile = Path.Combine(localDir, Path.GetFileName(remotePath));
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + host + "/" + remotePath);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(user, password);
                request.UseBinary = true;
                using (WebResponse response = request.GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream target = File.Create(localFile))
                {
                    source.CopyTo(target);
                }
            }
            catch (Exception ex)
            {
                errInfo = ex.Message;
                if (File.Exists(localFile))
                {
                    File.Delete(localFile);
                }
            }
        }
    }
}
