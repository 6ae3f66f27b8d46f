/*
 * Event payload naming one file path, fixed at construction and read-only for handlers.
 */
using System;

namespace DralaDor.PatchingSystem
{
    public class FileChangedEventArgs : EventArgs
    {
        private string path;

        public string Path
        {
            get
            {
                return path;
            }
        }

        public FileChangedEventArgs(string path)
        {
            this.path = path;
        }
    }
}
