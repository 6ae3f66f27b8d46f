namespace DralaDor.PatchingSystem.FTP
{
    // unchanging objects
    public static class Constants
    {
        public const string FtpPrefix = "ftp://";
        /// <summary>
        /// FTP paths always join with a forward slash, whatever the local separator.
        /// </summary>
        public const char FtpPathSeparator = '/';
        public const string BackupFolder = "Backup";

        // the size in bytes of the chunks we will work with
        public const int BufferSize = 256 * 1024;
    }
}
