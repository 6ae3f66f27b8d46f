/*
 * Extends the patch creator so that, once a patch is written, it can copy the patch to a dated
 * backup file and upload it over FTP, as set in the application settings. The uploader's events
 * are re-raised with this creator as sender. The base completion is deferred while uploading and
 * runs only from the Finished handler of the uploader, on the uploader thread. The failure handler
 * does not call it.
 */
using System;
using System.IO;

namespace DralaDor.PatchingSystem
{
    /// <summary>
    /// Stellt Methoden zum Erstellen einer Patchdatei mit anschließender Sicherung und FTP-Upload bereit.
    /// </summary>
    public class FTPPatchCreator : PatchCreator
    {
        public event EventHandler BackupCreationStarted;
        public event FileChangedEventHandler BackupCreationFinished;
        public event EventHandler FtpUploadStarted;
        public event FileChangedEventHandler FtpFolderCreated;
        public event FileChangedEventHandler FileUploaded;
        public event EventHandler FtpFailed;
        public event EventHandler FtpUploadFinished;

        public FTPPatchCreator(string patchFilePath, string orgFilePath, string modFilePath, Constants.PatchingSystem patchingSystem)
            : base(patchFilePath, orgFilePath, modFilePath, patchingSystem)
        {
        }

        /// <summary>
        /// Runs when patch creation completes. The backup step runs synchronously first, then
        /// either the upload is started or the base completion runs at once.
        /// </summary>
        protected override void onFinished(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.AutoBackup)
            {
                if (BackupCreationStarted != null)
                    BackupCreationStarted(this, EventArgs.Empty);
                // The backup name is the patch name without extension, a space, today's short date
                // and the original extension. Characters in the date that are invalid in file
                // names become "-", so a date written with "/" separators gets dashes instead.
                string backupFilePath = Path.Combine(Properties.Settings.Default.BackupPath, Path.GetFileNameWithoutExtension(patchFilePath) + " " + string.Join("-", DateTime.Now.ToShortDateString().Split(Path.GetInvalidFileNameChars())) + Path.GetExtension(patchFilePath));
                // Overwrite is allowed, so a second backup of the same patch on the same day
                // replaces the first.
                File.Copy(patchFilePath, backupFilePath, true);
                if (BackupCreationFinished != null)
                    BackupCreationFinished(this, new FileChangedEventArgs(backupFilePath));
            }
            if (Properties.Settings.Default.FTPUpload)
            {
                FTP.FTPUploader uploader = new FTP.FTPUploader(Properties.Settings.Default.FTPInfos, patchFilePath);
                uploader.Started += new EventHandler(onFtpUploadStarted);
                uploader.FolderCreated += new FileChangedEventHandler(onFtpFolderCreated);
                uploader.FileUploaded += new FileChangedEventHandler(onFileUploaded);
                uploader.Failed += new EventHandler(onFtpFailed);
                uploader.Finished += new EventHandler(onFtpUploadFinished);
                // Start returns at once; the base completion follows later through
                // onFtpUploadFinished.
                uploader.Start();
            }
            else
                base.onFinished(sender, e);
        }

        private void onFtpUploadStarted(object sender, EventArgs e)
        {
            if (FtpUploadStarted != null)
                FtpUploadStarted(this, e);
        }

        private void onFtpFolderCreated(object sender, FileChangedEventArgs e)
        {
            if (FtpFolderCreated != null)
                FtpFolderCreated(this, e);
        }

        private void onFileUploaded(object sender, FileChangedEventArgs e)
        {
            if (FileUploaded != null)
                FileUploaded(this, e);
        }

        private void onFtpFailed(object sender, EventArgs e)
        {
            if (FtpFailed != null)
                FtpFailed(this, e);
        }

        private void onFtpUploadFinished(object sender, EventArgs e)
        {
            if (FtpUploadFinished != null)
                FtpUploadFinished(this, e);
            // The base completion is raised here so that its listeners see the patch as done only
            // after a successful upload.
            base.onFinished(sender, e);
        }
    }
}
