/*
 * Event payload carrying a file's path, its actual length and the maximum allowed length, so a
 * handler can report both numbers. The class does not compare them, and the constructor fixes all
 * three.
 */
using System;

namespace DralaDor.PatchingSystem
{
    public class FileTooLongEventArgs : EventArgs
    {
        private string filePath;
        private long fileLength;
        private long maxLength;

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

        public long MaxLength
        {
            get
            {
                return maxLength;
            }
        }

        public FileTooLongEventArgs(string filePath, long fileLength, long maxLength)
        {
            this.filePath = filePath;
            this.fileLength = fileLength;
            this.maxLength = maxLength;
        }
    }
}
