using System;
using System.Windows.Forms;
using DralaDor.ProjectSystem;
using System.Security.Permissions;
using DralaDor.PatchingSystem;

namespace DralaDor
{
    /// <summary>
    /// Specifies what the final action taken should take place when all activity has completed.
    /// </summary>
    [Serializable]
    public enum FinalAction
    {
        /// <summary>
        /// The enum is serializable, so renaming or reordering members changes the values already
        /// stored.
        /// </summary>
        MainMenu,
        Close,
        Ask
    }
    static class NativeMethods
    {
        /// <summary>
        /// AttachConsole takes a process id; Windows accepts -1 for the parent process.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"kernel32.dll")]
        internal static extern bool AttachConsole(int dwProcessId);
        [System.Runtime.InteropServices.DllImport(@"kernel32.dll")]
        internal static extern int AllocConsole();
        [System.Runtime.InteropServices.DllImport(@"kernel32.dll")]
        internal static extern bool FreeConsole();
    }
}
