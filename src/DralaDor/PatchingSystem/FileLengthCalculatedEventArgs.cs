/*
 * Event payload pairing a file's path with its measured length; the constructor sets both once and
 * they cannot change afterwards.
 */
using System;

namespace DralaDor.PatchingSystem
{
    public class FileLengthCalculatedEventArgs : EventArgs
    {
        private string filePath;
        private long fileLength;

        public string FilePath
        {
            get
            {
                return filePath;
            }
        }

        public long FileLength
        {
            get
            {
                return fileLength;
            }
        }

        public FileLengthCalculatedEventArgs(string filePath, long fileLength)
        {
            this.filePath = filePath;
            this.fileLength = fileLength;
        }
    }
}
