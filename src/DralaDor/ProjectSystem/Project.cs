/*
 * Data record for a project as exchanged with the server through the JSON serializer, whose
 * version list is always kept sorted newest first.
 */
using System.Linq;

namespace DralaDor.ProjectSystem
{
    public class Project
    {
        private Version[] versions = null;

        public int ID { get; set; }
        public string Name { get; set; }
        public string Website { get; set; }
        public string Description { get; set; }
        public string Author { get; set; }
        public string AuthorWebsite { get; set; }

        public Version[] Versions
        {
            get
            {
                return versions;
            }
            // Every assignment sorts by VersionNumber descending, including one made through this
            // setter during deserialization: 1.2.0, 1.10.0, 1.3.0 become 1.10.0, 1.3.0, 1.2.0.
            // Assigning null throws ArgumentNullException.
            set
            {
                versions = value.OrderByDescending(version => version.VersionNumber).ToArray();
            }
        }
        public string Banner { get; set; }

        /// <summary>
        /// Every string starts empty and Versions starts as an empty array, so readers need no null
        /// checks right after construction.
        /// </summary>
        public Project()
        {
            Name = "";
            Website = "";
            Author = "";
            AuthorWebsite = "";
            Description = "";
            Banner = "";
            Versions = new Version[0];
        }
    }
}
