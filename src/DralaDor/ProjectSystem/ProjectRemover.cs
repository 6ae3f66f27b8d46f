/*
 * Asks the server to remove a project, either synchronously through RemoveProject or on a
 * background thread through Start. The worker stores the server's boolean reply in exitCode and
 * raises ProjectRemoverFinished with it. Any exception raises ConnectionFailed instead, including
 * one from parsing the reply or from a handler. Both events fire on the worker thread.
 */
using System;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;

namespace DralaDor.ProjectSystem
{
    public class ProjectRemover : ProjectEditor
    {
        private const string removeProjectPage = "http://projects.example/RemoveProject.php";
        private Project project = null;
        /// <summary>
        /// Holds the latest reply; it stays false until a run succeeds and is not reset when a
        /// later run fails.
        /// </summary>
        private bool exitCode = false;
        private UserSession userSession = null;

        public event ProjectUpdaterFinishedEventHandler ProjectRemoverFinished;
        public event EventHandler ConnectionFailed;

        public ProjectRemover(Project project, UserSession userSession)
        {
            this.project = project;
            this.userSession = userSession;
        }

        public void Start()
        {
            Thread thread = new Thread(new ThreadStart(start));
            thread.Name = "Project-Remover";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Sends the whole serialized project, not just an identifier, as URL-encoded JSON with the
        /// URL-encoded username and the hex password hash. A reply that is not a boolean text
        /// throws FormatException.
        /// </summary>
        public static bool RemoveProject(Project project, UserSession userSession)
        {
            using (WebClient wc = new WebClient())
            {
                string projectJson = new JavaScriptSerializer().Serialize(project);
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                string result = wc.UploadString(removeProjectPage, "project=" + WebUtility.UrlEncode(projectJson) + "&username=" + WebUtility.UrlEncode(userSession.Username) + "&password=" + userSession.PasswordHash);
                return bool.Parse(result);
            }
        }

        private void start()
        {
            try
            {
                exitCode = RemoveProject(project, userSession);
                onProjectRemoved();
            }
            catch
            {
                onConnectionFailed();
            }
        }

        private void onConnectionFailed()
        {
            if (ConnectionFailed != null)
                ConnectionFailed(this, EventArgs.Empty);
        }

        private void onProjectRemoved()
        {
            if (ProjectRemoverFinished != null)
                ProjectRemoverFinished(this, new ProjectUpdaterFinishedEventArgs(exitCode));
        }
    }
}
