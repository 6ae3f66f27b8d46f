/*
 * Helpers for the project classes: hashing passwords to hex, asking a URL for its content type and
 * download file name, and finding the user's downloads folder. GetURLType and GetFileName each
 * send their own request to the URL. GetDownloadsPath calls into shell32 on newer Windows and
 * otherwise builds a path from the documents folder.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace DralaDor.ProjectSystem
{
    static class Utilities
    {
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern int SHGetKnownFolderPath(ref Guid id, int flags, IntPtr token, out IntPtr path);

        /// <summary>
        /// Passed by ref to SHGetKnownFolderPath, which requires a variable, so it cannot be
        /// declared readonly.
        /// </summary>
        private static Guid FolderDownloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");

        /// <summary>
        /// UTF-8 bytes are hashed with SHA-256 and written as two uppercase hex digits per byte, a
        /// 64-character string; a null password throws ArgumentNullException.
        /// </summary>
        public static string ComputePasswordHash(string password)
        {
            byte[] data = Encoding.UTF8.GetBytes(password);

            var hasher = new SHA256Managed();
            byte[] hash = hasher.ComputeHash(data);

            string hashValue = string.Empty;
            foreach (byte b in hash)
            {
                hashValue += b.ToString("X2");
            }
            return hashValue;
        }

        /// <summary>
        /// Returns file.tmp unless a response header or the final URL supplies a name; any failure,
        /// including an unreachable URL, is swallowed and the default returned.
        /// </summary>
        public static string GetFileName(string url)
        {
            string fileName = "file.tmp";

            // WebRequest defaults to GET, so this is a full request; the response stream is
            // disposed unread.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            try
            {
                using (var resp = (HttpWebResponse)req.GetResponse())
                {
                    using (resp.GetResponseStream())
                    {
                        if (resp.Headers["Content-Disposition"] != null)
                        {
                            string contentDisposition = resp.Headers["Content-Disposition"];

                            const string searchString = "filename=";
                            string name = fileName;
                            // For attachment; filename="mod.zip"; size=10 the text after filename=
                            // is "mod.zip"; size=10, cutting at the semicolon leaves "mod.zip",
                            // and trimming quotes gives mod.zip.
                            int index = contentDisposition.IndexOf(searchString, StringComparison.CurrentCultureIgnoreCase);
                            if (index >= 0)
                                name = contentDisposition.Substring(index + searchString.Length);

                            name = Encoding.UTF8.GetString(Encoding.Default.GetBytes(name));
                            if (name.Contains(";"))
                                name = name.Remove(name.IndexOf(';'), name.Length - name.IndexOf(';'));
                            // Path.GetFileName drops any directory part, so ../x.zip becomes
                            // x.zip; empty, . and .. are rejected and the default kept.
                            name = Path.GetFileName(name.Trim('"'));
                            if (!string.IsNullOrEmpty(name) && name != "." && name != "..")
                                fileName = name;
                        }
                        else if (resp.Headers["Location"] != null)
                        {
                            fileName = Path.GetFileName(resp.Headers["Location"]);
                        }
                        else if (Path.GetFileName(url).Contains("?") || Path.GetFileName(url).Contains("="))
                        {
                            fileName = Path.GetFileName(resp.ResponseUri.AbsolutePath);
                        }
                    }
                }
            }
            catch
            { }

            return fileName;
        }

        /// <summary>
        /// Sends a HEAD request and returns its Content-Type; unlike GetFileName, exceptions reach
        /// the caller.
        /// </summary>
        public static string GetURLType(string url)
        {
            WebRequest webRequest = WebRequest.Create(url);
            webRequest.Method = "HEAD";

            WebResponse webResponse = webRequest.GetResponse();
            string contentType = webResponse.ContentType;
            webResponse.Close();

            return contentType;
        }

        public static string GetDownloadsPath()
        {
            string path = "";

            IntPtr pathPtr;
            // NT with major version 6 or later uses the known-folder API; everything else takes
            // the fallback below.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6) // if Windows Vista or higher
            {
                int result = SHGetKnownFolderPath(ref FolderDownloads, 0, IntPtr.Zero, out pathPtr);
                // Zero means success; the caller owns the returned buffer, so it is copied into a
                // string and then freed with FreeCoTaskMem.
                if (result == 0)
                {
                    path = Marshal.PtrToStringUni(pathPtr);
                    Marshal.FreeCoTaskMem(pathPtr);
                }
                else
                {
                    // Uses the parent of the documents folder plus Downloads: C:\Users\x\Documents
                    // gives C:\Users\x\Downloads.
                    path = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    path = Path.Combine(path, "Downloads");
                }
            }
            else
            {
                path = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                path = Path.Combine(path, "Downloads");
            }

            return path;
        }
    }
}
