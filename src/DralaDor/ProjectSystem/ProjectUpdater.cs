/*
 * Asks the server to overwrite a project with the given one, either synchronously through
 * UpdateProject or on a background thread through Start. The worker stores the boolean reply and
 * raises ProjectUpdaterFinished; any exception, from the network, the reply or a handler, raises
 * ConnectionFailed instead. The result payload defined here is shared with ProjectCreator and
 * ProjectRemover.
 */
using System;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;

namespace DralaDor.ProjectSystem
{
    public class ProjectUpdater : ProjectEditor
    {
        private const string updateProjectPage = "http://projects.example/UpdateProject.php";
        private Project project = null;
        private bool exitCode = false;
        private UserSession userSession = null;

        public event ProjectUpdaterFinishedEventHandler ProjectUpdaterFinished;
        public event EventHandler ConnectionFailed;

        public ProjectUpdater(Project project, UserSession userSession)
        {
            this.project = project;
            this.userSession = userSession;
        }

        public void Start()
        {
            Thread thread = new Thread(new ThreadStart(start));
            thread.Name = "Project-Updater";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Posts the full project as URL-encoded JSON, the URL-encoded username and the hex
        /// password hash, which form encoding would leave unchanged anyway; bool.Parse throws on
        /// any reply that is not a boolean text.
        /// </summary>
        public static bool UpdateProject(Project project, UserSession userSession)
        {
            using (WebClient wc = new WebClient())
            {
                string projectJson = new JavaScriptSerializer().Serialize(project);
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                string result = wc.UploadString(updateProjectPage, "project=" + WebUtility.UrlEncode(projectJson) + "&username=" + WebUtility.UrlEncode(userSession.Username) + "&password=" + userSession.PasswordHash);
                return bool.Parse(result);
            }
        }

        private void start()
        {
            try
            {
                // A false reply is a normal outcome reported through ProjectUpdaterFinished; only
                // exceptions lead to ConnectionFailed.
                exitCode = UpdateProject(project, userSession);
                onProjectUpdated();
            }
            catch
            {
                onConnectionFailed();
            }
        }

        private void onProjectUpdated()
        {
            if (ProjectUpdaterFinished != null)
                ProjectUpdaterFinished(this, new ProjectUpdaterFinishedEventArgs(exitCode));
        }

        private void onConnectionFailed()
        {
            if (ConnectionFailed != null)
                ConnectionFailed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Carries the server's boolean reply as ExitCode; ProjectCreator and ProjectRemover raise
    /// their finished events with it as well.
    /// </summary>
    public class ProjectUpdaterFinishedEventArgs : EventArgs
    {
        private bool exitCode = false;

        public bool ExitCode
        {
            get
            {
                return exitCode;
            }
        }

        public ProjectUpdaterFinishedEventArgs(bool exitCode)
        {
            this.exitCode = exitCode;
        }
    }
}
