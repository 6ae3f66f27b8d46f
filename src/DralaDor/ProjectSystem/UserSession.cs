/*
 * Holds a username and plain-text password and checks them with the server, either directly
 * through ValidateUserSession or on a background thread through Validate. The worker raises
 * UserSessionValidationFinished with the result, or ConnectionFailed on any exception, including
 * one from a handler. The project editor classes read Username and PasswordHash from this object
 * for their own requests.
 */
using System;
using System.Net;
using System.Threading;

namespace DralaDor.ProjectSystem
{
    public class UserSession
    {
        public string Username
        {
            get
            {
                return username;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
        }

        /// <summary>
        /// Recomputed from the stored password on every read, so it always matches Password; a null
        /// password throws here.
        /// </summary>
        public string PasswordHash
        {
            get
            {
                return Utilities.ComputePasswordHash(password);
            }
        }

        private const string validateUserPage = "http://projects.example/ValidateUser.php";
        private string username;
        private string password;

        public event UserSessionValidationFinishedEventHandler UserSessionValidationFinished;
        public event EventHandler ConnectionFailed;

        public UserSession(string username, string password)
        {
            this.username = username;
            this.password = password;
        }

        public void Validate()
        {
            Thread thread = new Thread(new ThreadStart(validate));
            thread.Name = "User-Validation";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Static and independent of any instance: it hashes the password itself and posts it with
        /// the URL-encoded username. A reply that is not a boolean text throws FormatException.
        /// </summary>
        public static bool ValidateUserSession(string username, string password)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                string result = wc.UploadString(validateUserPage, "username=" + WebUtility.UrlEncode(username) + "&password=" + Utilities.ComputePasswordHash(password));
                return bool.Parse(result);
            }
        }

        private void validate()
        {
            try
            {
                // An invalid login is a normal false result on the finished event; only exceptions
                // reach ConnectionFailed.
                bool valid = ValidateUserSession(username, password);
                onUserSessionValidationFinished(new UserSessionValidationFinishedEventArgs(valid));
            }
            catch
            {
                onConnectionFailed();
            }

        }

        private void onUserSessionValidationFinished(UserSessionValidationFinishedEventArgs e)
        {
            if (UserSessionValidationFinished != null)
                UserSessionValidationFinished(this, e);
        }

        private void onConnectionFailed()
        {
            if (ConnectionFailed != null)
                ConnectionFailed(this, EventArgs.Empty);
        }
    }

    public class UserSessionValidationFinishedEventArgs : EventArgs
    {
        private bool valid = false;

        public bool Valid
        {
            get
            {
                return valid;
            }
        }

        public UserSessionValidationFinishedEventArgs(bool valid)
        {
            this.valid = valid;
        }
    }
}
