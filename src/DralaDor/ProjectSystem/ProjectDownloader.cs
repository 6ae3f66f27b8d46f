/*
 * Fetches one project version's link on a background thread and reports the outcome as a Download.
 * If a HEAD request reports HTML, the outcome is a Website. Otherwise the body is saved into the
 * downloads folder. A saved file that opens as a zip is extracted into a sibling folder and
 * deleted, giving a ZipDownload of the extracted files; any other saved file becomes a
 * FileDownload. DownloadFinished fires before anything is written, so handlers can change the
 * target path, and Finished carries the result; an exception raises DownloadFailed instead.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace DralaDor.ProjectSystem
{
    public class ProjectDownloader
    {
        private Project project;
        private Version version;

        /// <summary>
        /// Empty marker base; consumers tell the outcomes apart by type test, as downloadVersion
        /// does before deleting the archive.
        /// </summary>
        public abstract class Download
        {

        }

        public class ZipDownload : Download
        {
            public FileInfo[] FileEntries { get; set; }
        }

        public class FileDownload : Download
        {
            public FileInfo File { get; set; }
        }

        public class Website : Download
        {
            public string Url { get; set; }
        }

        public event ProjectDownloaderDownloadFinishedEventHandler DownloadFinished;
        public event ProjectDownloaderFinishedEventHandler Finished;
        public event EventHandler DownloadFailed;

        public ProjectDownloader(Project project, Version version)
        {
            this.project = project;
            this.version = version;
        }

        public void Start()
        {
            Thread thread = new Thread(new ThreadStart(start));
            thread.Name = "Project-Downloader";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Any exception during download, extraction or either event handler ends here and raises
        /// DownloadFailed; when it comes before Finished, Finished is never raised.
        /// </summary>
        private void start()
        {
            try
            {
                downloadVersion();
            }
            catch
            {
                onDownloadFailed();
            }
        }

        private void downloadVersion()
        {
            Download download = null;
            // Lowercasing before the containment test means "Text/HTML; charset=utf-8" still
            // counts as a web page.
            if (Utilities.GetURLType(version.Link).ToLower().Contains("text/html"))
            {
                download = new Website()
                {
                    Url = version.Link
                };
            }
            else
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    using (WebClient wc = new WebClient())
                    {
                        // The whole body is held in memory before anything touches the disk.
                        byte[] buff = wc.DownloadData(version.Link);
                        memStream.Write(buff, 0, buff.Length);

                        // The file name comes from a further request in Utilities.GetFileName,
                        // which falls back to file.tmp.
                        ProjectDownloaderDownloadFinishedEventArgs downloadFinishedArgs = new ProjectDownloaderDownloadFinishedEventArgs(Path.Combine(Utilities.GetDownloadsPath(), Utilities.GetFileName(version.Link)), project, version);
                        // Raised before the path is used; everything below reads DownloadPath back
                        // from these args, so a handler that sets it moves both the saved file and
                        // the extraction folder.
                        OnDownloadFinished(downloadFinishedArgs);

                        // Creates the target directory and any missing parents before the file is
                        // created in it.
                        new FileInfo(downloadFinishedArgs.DownloadPath).Directory.Create();
                        using (FileStream fileStream = File.Create(downloadFinishedArgs.DownloadPath))
                        {
                            // Copies the buffer into the file; this same open stream is then
                            // handed to ZipFile, so the archive is read from the file just
                            // written.
                            memStream.WriteTo(fileStream);

                            // Failing to open or extract the file as a zip is not an error; the
                            // saved file is reported as a plain FileDownload.
                            try
                            {
                                using (ZipFile zip = new ZipFile(fileStream))
                                {
                                    // The folder sits beside the archive and takes its name
                                    // without extension: Downloads\mod.zip extracts to
                                    // Downloads\mod.
                                    string folder = Path.Combine(Path.GetDirectoryName(downloadFinishedArgs.DownloadPath), Path.GetFileNameWithoutExtension(downloadFinishedArgs.DownloadPath));

                                    // A trailing separator makes the prefix test exact: with root
                                    // ending in \mod\, a target under \mod2\ does not match.
                                    string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    Directory.CreateDirectory(folder);

                                    foreach (ZipEntry entry in zip)
                                    {
                                        // GetFullPath resolves any .. segments in the entry name
                                        // first, so an entry named ..\x.txt lands outside root and
                                        // is skipped.
                                        string target = Path.GetFullPath(Path.Combine(folder, entry.Name));
                                        if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                                            continue;

                                        if (entry.IsDirectory)
                                        {
                                            Directory.CreateDirectory(target);
                                            continue;
                                        }
                                        if (!entry.IsFile)
                                            continue;

                                        // Parent folders are created here because a file entry can
                                        // appear without a directory entry before it.
                                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                                        using (Stream input = zip.GetInputStream(entry))
                                        using (FileStream output = File.Create(target))
                                        {
                                            input.CopyTo(output);
                                        }
                                        File.SetLastWriteTime(target, entry.DateTime);
                                    }

                                    // Lists every file under the folder recursively, so files that
                                    // were there before this extraction are included too.
                                    FileInfo[] fileEntries = new DirectoryInfo(folder).GetFiles("*", SearchOption.AllDirectories);
                                    download = new ZipDownload()
                                    {
                                        FileEntries = fileEntries
                                    };
                                }
                            }
                            catch
                            {
                                download = new FileDownload()
                                {
                                    File = new FileInfo(downloadFinishedArgs.DownloadPath)
                                };
                            }
                        }
                        // Runs after the using block has closed the file stream; for zips only the
                        // extracted copies remain.
                        if (download is ZipDownload)
                        {
                            File.Delete(downloadFinishedArgs.DownloadPath);
                        }
                    }
                }
            }
            OnFinished(new ProjectDownloaderFinishedEventArgs(download));
        }

        /// <summary>
        /// Virtual, so a subclass can intercept the notification; it runs on the worker thread.
        /// </summary>
        protected virtual void OnDownloadFinished(ProjectDownloaderDownloadFinishedEventArgs e)
        {
            DownloadFinished(this, e);
        }

        protected virtual void OnFinished(ProjectDownloaderFinishedEventArgs e)
        {
            Finished(this, e);
        }

        private void onDownloadFailed()
        {
            if (DownloadFailed != null)
                DownloadFailed(this, EventArgs.Empty);
        }
    }

    public class ProjectDownloaderDownloadFinishedEventArgs : EventArgs
    {
        private string downloadPath = null;
        private Project project = null;
        private Version version = null;

        /// <summary>
        /// Settable so a DownloadFinished handler can pick the save location.
        /// </summary>
        public string DownloadPath
        {
            get
            {
                return downloadPath;
            }
            set
            {
                downloadPath = value;
            }
        }

        public Project Project
        {
            get
            {
                return project;
            }
        }

        public Version Version
        {
            get
            {
                return version;
            }
        }

        public ProjectDownloaderDownloadFinishedEventArgs(string downloadPath, Project project, Version version)
        {
            this.downloadPath = downloadPath;
            this.project = project;
            this.version = version;
        }
    }

    /// <summary>
    /// Download holds the Website, ZipDownload or FileDownload chosen by downloadVersion; unlike
    /// the other payloads this class does not derive from EventArgs.
    /// </summary>
    public class ProjectDownloaderFinishedEventArgs
    {
        private ProjectDownloader.Download download = null;

        public ProjectDownloader.Download Download
        {
            get
            {
                return download;
            }
            set
            {
                download = value;
            }
        }

        public ProjectDownloaderFinishedEventArgs(ProjectDownloader.Download download)
        {
            this.download = download;
        }
    }
}
