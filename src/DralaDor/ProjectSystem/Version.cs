/*
 * Data record for one project version with its link and description, whose Major, Minor and Build
 * are also readable and settable as one System.Version.
 */
using System;

namespace DralaDor.ProjectSystem
{
    public class Version
    {
        public int ID { get; set; }
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Build { get; set; }
        public string Description { get; set; }

        public System.Version VersionNumber
        {
            get
            {
                return new System.Version(Major, Minor, Build);
            }
            // Build is clamped to 0 because a two-part System.Version reports Build as -1, so
            // assigning 2.5 stores 2.5.0; Revision is dropped, and the getter throws if any part
            // is negative.
            set
            {
                Major = value.Major;
                Minor = value.Minor;
                Build = Math.Max(value.Build, 0);
            }
        }

        public string Link { get; set; }

        public Version()
        {
            Link = "";
            Description = "";
        }
    }
}
