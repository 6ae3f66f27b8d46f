/*
 * Holds the settings an FTP upload needs: host, port, credentials, remote folder and whether a
 * second copy goes into a backup folder. FTPPatchCreator reads it from the application settings,
 * and FTPUploader builds its request URLs from it.
 */
using System;

namespace DralaDor.PatchingSystem.FTP
{
    [Serializable()]
    public class FTPUploadInformations
    {
        public FTPUploadInformations(string ipAddressOrHostname, int port, string username, string password, string path, bool backup)
        {
            IPAddressOrHostName = ipAddressOrHostname;
            Port = port;
            User = username;
            Password = password;
            Path = path;
            Backup = backup;
        }

        /// <summary>
        /// The defaults are empty strings, port 21 (the standard FTP control port) and no backup,
        /// so no string property starts out null.
        /// </summary>
        public FTPUploadInformations()
        {
            IPAddressOrHostName = "";
            Port = 21;
            User = "";
            Password = "";
            Path = "";
            Backup = false;
        }

        public string IPAddressOrHostName { get; set; }

        public int Port { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// FTPUploader pastes this directly between the port and the file name. It therefore has to
        /// begin and end with the FTP path separator, or the port digits and the file name run into
        /// it.
        /// </summary>
        public string Path { get; set; }

        public bool Backup { get; set; }
    }
}
