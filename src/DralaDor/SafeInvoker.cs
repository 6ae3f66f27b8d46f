using System;
using System.Windows.Forms;

namespace DralaDor
{
    public static class SafeInvoker
    {
        /// <summary>
        /// Runs the action on the control's thread.
        /// </summary>
        public static void InvokeIfRequired(Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
