/*
 * Event payload telling handlers that a file now has a new length; it carries the path and that
 * length, fixed by the constructor, but not the earlier length.
 */
using System;

namespace DralaDor.PatchingSystem
{
    public class FileLengthChangedEventArgs : EventArgs
    {
        private string filePath;
        private long newLength;

        public string FilePath
        {
            get
            {
                return filePath;
            }
        }

        public long NewLength
        {
            get
            {
                return newLength;
            }
        }

        public FileLengthChangedEventArgs(string filePath, long newLength)
        {
            this.filePath = filePath;
            this.newLength = newLength;
        }
    }
}
