using System.Drawing;
using System.Windows.Forms;

namespace DralaDor
{
    public static class Utilities
    {
        public enum ProgressBarState
        {
            Normal,
            Error,
            Paused
        }

        /// <summary>
        /// A switch is a dash followed by a single letter, so a file path never is one.
        /// </summary>
        public static bool IsSwitch(string argument)
        {
            return argument.Length == 2 && argument[0] == '-' && char.IsLetter(argument[1]);
        }

        public static string GetSwitchText(string argument)
        {
            return argument.Substring(1).ToLowerInvariant();
        }

        /// <summary>
        /// Hides the tab headers, so that only code switches the pages.
        /// </summary>
        public static void HideTabControl(TabControl tabControl, TabAppearance tabAppearance = TabAppearance.FlatButtons)
        {
            tabControl.Appearance = tabAppearance;
            tabControl.ItemSize = new Size(0, 1);
            tabControl.SizeMode = TabSizeMode.Fixed;
        }

        /// <summary>
        /// Shows the state on the bar by its colour.
        /// </summary>
        public static void SetState(ProgressBar progressBar, ProgressBarState state)
        {
            progressBar.ForeColor = state == ProgressBarState.Error ? Color.Red : state == ProgressBarState.Paused ? Color.Gold : SystemColors.Highlight;
        }
    }
}
