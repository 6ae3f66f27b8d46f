using System.Collections.Generic;
using System.Globalization;

namespace DralaDor
{
    public static class Constants
    {
        public enum Mode
        {
            None,
            Create,
            Apply,
            Help
        }

        /// <summary>
        /// The folder downloaded project files are saved under.
        /// </summary>
        public static readonly string DownloadPath = ProjectSystem.Utilities.GetDownloadsPath();

        /// <summary>
        /// The languages the resources are provided in.
        /// </summary>
        public static readonly List<CultureInfo> ProvidedLanguages = new List<CultureInfo>()
        {
            new CultureInfo("en")
        };
    }
}
