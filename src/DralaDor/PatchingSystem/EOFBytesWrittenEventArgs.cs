/*
 * Event payload carrying the end-of-file marker text that was written, as one read-only string
 * fixed by the constructor.
 */
using System;

namespace DralaDor.PatchingSystem
{
    public class EOFBytesWrittenEventArgs : EventArgs
    {
        private string eofString;

        public string EOFString
        {
            get
            {
                return eofString;
            }
        }

        public EOFBytesWrittenEventArgs(string eofString)
        {
            this.eofString = eofString;
        }
    }
}
