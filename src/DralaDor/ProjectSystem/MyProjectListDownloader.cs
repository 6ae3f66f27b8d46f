/*
 * Fetches the logged-in user's projects by posting their name and password hash to a web page and
 * reading the reply as a JSON array. Both values come from the session given to the constructor.
 */
using System.Net;
using System.Web.Script.Serialization;

namespace DralaDor.ProjectSystem
{
    /// <summary>
    /// Downloads only the projects of the logged-in user.
    /// </summary>
    public class MyProjectListDownloader : ProjectListDownloader
    {
        private const string getMyProjectsPage = "http://projects.example/GetMyProjects.php";

        private UserSession userSession;

        public MyProjectListDownloader(UserSession userSession)
        {
            this.userSession = userSession;
        }

        internal override Project[] downloadProjects()
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // The name is URL-encoded before it is joined into the form body; the reply must
                // be JSON that maps onto Project.
                string JSON = wc.UploadString(getMyProjectsPage, "username=" + WebUtility.UrlEncode(userSession.Username) + "&password=" + userSession.PasswordHash);
                return new JavaScriptSerializer().Deserialize<Project[]>(JSON);
            }
        }
    }
}
