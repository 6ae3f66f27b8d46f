/*
 * Retrieves the server's project list as JSON and deserializes it into Project objects. This runs
 * either directly through DownloadProjects or on a background thread through Start. The worker
 * stores the array and raises ProjectListDownloaderFinished with it. Any exception raises
 * DownloadFailed instead, including a malformed reply or one thrown by a handler. Both events fire
 * on the worker thread.
 */
using System;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;

namespace DralaDor.ProjectSystem
{
    public class ProjectListDownloader
    {
        private const string getProjectsPage = "http://projects.example/GetProjects.php";

        private Project[] projects = null;

        public event ProjectListDownloaderFinishedEventHandler ProjectListDownloaderFinished;
        public event EventHandler DownloadFailed;

        public ProjectListDownloader()
        {
            // Empty until a download succeeds; a failed run leaves whatever value was there
            // before.
            projects = new Project[0];
        }

        public void Start()
        {
            Thread thread = new Thread(new ThreadStart(start));
            thread.Name = "ProjectList-Downloader";
            thread.IsBackground = true;
            thread.Start();
        }

        public static Project[] DownloadProjects()
        {
            using (WebClient wc = new WebClient())
            {
                string JSON = wc.DownloadString(getProjectsPage);
                return new JavaScriptSerializer().Deserialize<Project[]>(JSON);
            }
        }

        /// <summary>
        /// Internal and virtual, as is downloadProjects, so a derived class in this assembly can
        /// replace where projects come from while keeping the same event flow.
        /// </summary>
        internal virtual void start()
        {
            try
            {
                projects = downloadProjects();
                onProjectsDownloaderFinished();
            }
            catch
            {
                onDownloadFailed();
            }
        }

        internal virtual Project[] downloadProjects()
        {
            return DownloadProjects();
        }

        private void onProjectsDownloaderFinished()
        {
            if (ProjectListDownloaderFinished != null)
                ProjectListDownloaderFinished(this, new ProjectListDownloaderFinishedEventArgs(projects));
        }

        private void onDownloadFailed()
        {
            if (DownloadFailed != null)
                DownloadFailed(this, EventArgs.Empty);
        }
    }

    public class ProjectListDownloaderFinishedEventArgs : EventArgs
    {
        private Project[] projects = null;

        public Project[] Projects
        {
            get
            {
                return projects;
            }
        }

        public ProjectListDownloaderFinishedEventArgs(Project[] projects)
        {
            this.projects = projects;
        }
    }
}
