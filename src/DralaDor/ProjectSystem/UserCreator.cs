/*
 * Registers a new account with the server, either synchronously through CreateUser or on a
 * background thread through Start. The worker stores the server's numeric reply as a
 * MySQLExitCodes value and raises UserCreatorFinished with it and the username. Any exception
 * raises ConnectionFailed instead, including a non-numeric reply or one thrown by a handler. Both
 * events fire on the worker thread.
 */
using System;
using System.Net;
using System.Threading;

namespace DralaDor.ProjectSystem
{
    public class UserCreator
    {
        private const string createUserPage = "http://projects.example/AddUser.php";
        private string username;
        private string password;
        private Constants.MySQLExitCodes mySQLExitCode;

        public event UserCreatorFinishedEventHandler UserCreatorFinished;
        public event EventHandler ConnectionFailed;

        public UserCreator(string username, string password)
        {
            this.username = username;
            this.password = password;
        }

        public void Start()
        {
            Thread thread = new Thread(new ThreadStart(start));
            thread.Name = "User-Creator";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Takes the password before the username, the reverse of the constructor. Callers pass the
        /// plain password, which is hashed here. int.Parse throws on a non-numeric reply, and the
        /// cast accepts any integer whether or not the enum names it.
        /// </summary>
        public static Constants.MySQLExitCodes CreateUser(string password, string username)
        {
            string hashedPassword = Utilities.ComputePasswordHash(password);
            using (WebClient wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                string result = wc.UploadString(createUserPage, "username=" + WebUtility.UrlEncode(username) + "&password=" + hashedPassword);
                return (Constants.MySQLExitCodes)int.Parse(result);
            }
        }

        private void start()
        {
            try
            {
                // Arguments follow CreateUser's order: password first, then username.
                mySQLExitCode = CreateUser(password, username);
                onUserCreatorFinished();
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

        private void onUserCreatorFinished()
        {
            // Passes the username along so handlers can tell which account the result belongs to.
            if (UserCreatorFinished != null)
                UserCreatorFinished(this, new UserCreatorFinishedEventArgs(mySQLExitCode, username));
        }
    }


    public class UserCreatorFinishedEventArgs : EventArgs
    {
        private Constants.MySQLExitCodes exitCode;
        private string username;

        public Constants.MySQLExitCodes ExitCode
        {
            get
            {
                return exitCode;
            }
        }

        public string Username
        {
            get
            {
                return username;
            }
        }

        public UserCreatorFinishedEventArgs(Constants.MySQLExitCodes exitCode, string username)
        {
            this.exitCode = exitCode;
            this.username = username;
        }
    }
}
