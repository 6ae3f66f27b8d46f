/*
 * Asks the server to add a project, either synchronously through CreateProject or on a background
 * thread through Start. The worker stores the server's boolean reply in exitCode, then raises
 * ProjectCreatorFinished with it. Any exception raises ConnectionFailed instead, whether it comes
 * from the network, from parsing the reply or from a handler of the finished event. Both events
 * fire on the worker thread, so UI handlers must marshal back themselves.
 */
using System;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;

namespace DralaDor.ProjectSystem
{
    public class ProjectCreator : ProjectEditor
    {
        private const string createProjectPage = "http://projects.example/AddProject.php";
        private Project project = null;
        /// <summary>
        /// Holds the latest reply; it stays false until a run succeeds, and a later failed run does
        /// not reset it.
        /// </summary>
        private bool exitCode = false;
        private UserSession userSession = null;

        public event ProjectUpdaterFinishedEventHandler ProjectCreatorFinished;
        public event EventHandler ConnectionFailed;

        public ProjectCreator(Project project, UserSession userSession)
        {
            this.project = project;
            this.userSession = userSession;
        }

        public void Start()
        {
            Thread thread = new Thread(new ThreadStart(start));
            thread.Name = "Project-Creator";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Posts the whole project as URL-encoded JSON, together with the username and the hex
        /// password hash. The hash goes unencoded because hex digits pass through form encoding
        /// unchanged. bool.Parse throws FormatException on any reply that is not a boolean text.
        /// </summary>
        public static bool CreateProject(Project project, UserSession userSession)
        {
            using (WebClient wc = new WebClient())
            {
                string projectJson = new JavaScriptSerializer().Serialize(project);
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                string result = wc.UploadString(createProjectPage, "project=" + WebUtility.UrlEncode(projectJson) + "&username=" + WebUtility.UrlEncode(userSession.Username) + "&password=" + userSession.PasswordHash);
                return bool.Parse(result);
            }
        }

        private void start()
        {
            try
            {
                exitCode = CreateProject(project, userSession);
                onProjectCreated();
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

        private void onProjectCreated()
        {
            if (ProjectCreatorFinished != null)
                ProjectCreatorFinished(this, new ProjectUpdaterFinishedEventArgs(exitCode));
        }
    }
}
