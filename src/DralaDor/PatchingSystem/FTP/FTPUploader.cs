/*
 * Uploads one file to an FTP server on a background thread and reports progress through events.
 * Start spawns the thread, which raises Started, builds the target URL from the upload settings
 * and calls UploadFile. On success it may upload the same file again into the backup folder, then
 * raises Finished; otherwise it raises Failed. UploadFile first sends MakeDirectory for each
 * folder on the path, swallowing any error, and then streams the file up. Every event is raised on
 * the uploader thread, not on the thread that called Start.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Collections.Generic;

namespace DralaDor.PatchingSystem.FTP
{
    /// <summary>
    /// Stellt Methoden zum Hochladen von Dateien auf einen FTP-Server bereit.
    /// </summary>
    public class FTPUploader
    {
        private FTPUploadInformations ftpUploadInformations;
        private string filePath;

        public FTPUploader(FTPUploadInformations ftpUploadInformations, string filePath)
        {
            this.ftpUploadInformations = ftpUploadInformations;
            this.filePath = filePath;
        }

        public event EventHandler Started;
        public event FileChangedEventHandler FolderCreated;
        public event FileChangedEventHandler FileUploaded;
        public event EventHandler Failed;
        public event EventHandler Finished;

        public void Start()
        {
            // A background thread does not keep the process alive, so closing the application ends
            // an upload that is still running.
            Thread uploader = new Thread(new ThreadStart(start));
            uploader.Name = "FTP-Uploader";
            uploader.IsBackground = true;
            uploader.Start();
        }

        private void start()
        {
            onStarted();
            // The target URL is FtpPrefix, host, ":", port, the configured Path, and then the
            // local file name.
            if (UploadFile(filePath, ftpUploadInformations.User, ftpUploadInformations.Password, Constants.FtpPrefix + ftpUploadInformations.IPAddressOrHostName + ":" + ftpUploadInformations.Port + ftpUploadInformations.Path + Path.GetFileName(filePath)))
            {
                // The result of the backup upload is not checked, so Finished is raised once the
                // main upload has succeeded, whatever happens to the copy.
                if (ftpUploadInformations.Backup)
                    UploadFile(filePath, ftpUploadInformations.User, ftpUploadInformations.Password, Constants.FtpPrefix + ftpUploadInformations.IPAddressOrHostName + ":" + ftpUploadInformations.Port + ftpUploadInformations.Path + Constants.BackupFolder + Constants.FtpPathSeparator + Path.GetFileNameWithoutExtension(filePath) + Path.GetExtension(filePath));
                onFinished();
            }
            else
                onFailed();
        }

        public bool UploadFile(string filePath, string userName, string password, string ftpPath)
        {
            FtpWebRequest ftpRequest;
            // fileName is the text after the last separator in ftpPath.
            string fileName = new string(ftpPath.Skip(ftpPath.LastIndexOf(Constants.FtpPathSeparator) + 1).ToArray());
            string path;
            // The search starts after the prefix so that separators inside the prefix are skipped.
            // ftpServer is therefore scheme, host and port, and path runs from that separator up
            // to and including the last one.
            string ftpServer = new string(ftpPath.Take(ftpPath.IndexOf(Constants.FtpPathSeparator, Constants.FtpPrefix.Length)).ToArray());
            path = new string((new string(ftpPath.Take(ftpPath.LastIndexOf(Constants.FtpPathSeparator) + 1).ToArray())).Skip(ftpPath.IndexOf(Constants.FtpPathSeparator, Constants.FtpPrefix.Length)).ToArray());
            string[] folders = path.Split(new char[] { Constants.FtpPathSeparator }).Where(folder => !string.IsNullOrEmpty(folder)).ToArray();
            string buildPath = "";
            // Folders are created cumulatively, parent first: for folders a and b the requests go
            // to server/a and then server/a/b.
            for(int i = 0; i < folders.Length; i++)
            {
                buildPath += Constants.FtpPathSeparator + folders[i];
                ftpRequest = (FtpWebRequest)WebRequest.Create(ftpServer + buildPath);
                ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
                ftpRequest.Credentials = new NetworkCredential(userName, password);
                try
                {
                    // The response is only opened and disposed; reaching this point without an
                    // exception is what counts as success.
                    using (FtpWebResponse ftpResponse = (FtpWebResponse)ftpRequest.GetResponse())
                    { }
                    onFolderCreated(ftpServer + buildPath);
                }
                catch
                { }
            }
            try
            {
                // ftpServer + path + fileName rebuilds the URL passed in, so this request targets
                // exactly ftpPath.
                ftpRequest = (FtpWebRequest)WebRequest.Create(ftpServer + path + fileName);
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                ftpRequest.Credentials = new NetworkCredential(userName, password);
                using (FileStream fileInput = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // ContentLength is taken from the local file's size before copying.
                    ftpRequest.ContentLength = fileInput.Length;
                    using (Stream ftpRequestStream = ftpRequest.GetRequestStream())
                    {
                        fileInput.CopyTo(ftpRequestStream);
                    }
                }
                onFileUploaded(ftpServer + path + fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void onFolderCreated(string folderPath)
        {
            // The null check skips raising the event when nobody has subscribed.
            if (FolderCreated != null)
                FolderCreated(this, new FileChangedEventArgs(folderPath));
        }

        private void onFileUploaded(string filePath)
        {
            if (FileUploaded != null)
                FileUploaded(this, new FileChangedEventArgs(filePath));
        }

        private void onFailed()
        {
            if (Failed != null)
                Failed(this, EventArgs.Empty);
        }

        private void onStarted()
        {
            if (Started != null)
                Started(this, EventArgs.Empty);
        }

        private void onFinished()
        {
            if (Finished != null)
                Finished(this, EventArgs.Empty);
        }
    }
}
