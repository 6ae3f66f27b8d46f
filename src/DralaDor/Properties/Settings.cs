/*
 * Keeps the user's choices between starts through the .NET settings store: folders, login, backup
 * and FTP options, window placement, language and saved patch tasks. Each property reads and
 * writes one named entry, and a missing entry takes the text of its DefaultSettingValue, converted
 * to the property type. Only the password is changed on the way in and out, being stored as
 * DPAPI-encrypted Base64 for the current Windows user.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DralaDor.PatchingSystem;
using DralaDor.PatchingSystem.FTP;

namespace DralaDor.Properties
{
    /// <summary>
    /// The user's settings, kept between starts.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance, wrapped by Synchronized so the settings can be read and written
        /// from more than one thread.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Every setting is user-scoped, so each Windows user has their own values.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoBackup
        {
            get { return (bool)this["AutoBackup"]; }
            set { this["AutoBackup"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool FTPUpload
        {
            get { return (bool)this["FTPUpload"]; }
            set { this["FTPUpload"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowMessages
        {
            get { return (bool)this["ShowMessages"]; }
            set { this["ShowMessages"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string BackupPath
        {
            get { return (string)this["BackupPath"]; }
            set { this["BackupPath"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ModDestinationFolder
        {
            get { return (string)this["ModDestinationFolder"]; }
            set { this["ModDestinationFolder"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ModSourceFolder
        {
            get { return (string)this["ModSourceFolder"]; }
            set { this["ModSourceFolder"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OrgSourceFolder
        {
            get { return (string)this["OrgSourceFolder"]; }
            set { this["OrgSourceFolder"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string PatchDestinationFolder
        {
            get { return (string)this["PatchDestinationFolder"]; }
            set { this["PatchDestinationFolder"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string PatchSourceFolder
        {
            get { return (string)this["PatchSourceFolder"]; }
            set { this["PatchSourceFolder"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Username
        {
            get { return (string)this["Username"]; }
            set { this["Username"] = value; }
        }

        /// <summary>
        /// Stored encrypted for the current user; a stored value that does not decrypt reads as
        /// none, so the login is asked for again.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Password
        {
            get
            {
                string stored = (string)this["Password"];
                // An empty entry is returned as is; anything else is Base64-decoded, decrypted for
                // the current user and read as UTF-8. Any failure on the way, such as text that is
                // not Base64 or a value encrypted by another user, lands in the catch and yields
                // "".
                try { return stored == "" ? "" : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser)); }
                catch { return ""; }
            }
            // Empty stays empty, so the default "" reads back as no password without a decryption
            // attempt; other text is UTF-8 encoded, encrypted for the current user and stored as
            // Base64.
            set { this["Password"] = value == "" ? "" : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser)); }
        }

        /// <summary>
        /// The enum default "Ask" is parsed from its name; ErrorAction below works the same way.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Ask")]
        public FinalAction DefaultAction
        {
            get { return (FinalAction)this["DefaultAction"]; }
            set { this["DefaultAction"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Ask")]
        public FinalAction ErrorAction
        {
            get { return (FinalAction)this["ErrorAction"]; }
            set { this["ErrorAction"] = value; }
        }

        /// <summary>
        /// The default is an empty serialized FTPUploadInformations element, so a fresh profile
        /// gets an object with default values.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<FTPUploadInformations />")]
        public FTPUploadInformations FTPInfos
        {
            get { return (FTPUploadInformations)this["FTPInfos"]; }
            set { this["FTPInfos"] = value; }
        }

        /// <summary>
        /// "en" matches the one language listed in Constants.ProvidedLanguages.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("en")]
        public CultureInfo Language
        {
            get { return (CultureInfo)this["Language"]; }
            set { this["Language"] = value; }
        }

        /// <summary>
        /// Point and Size defaults are parsed from "x, y" and "width, height" text.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("100, 100")]
        public Point MainWindowLocation
        {
            get { return (Point)this["MainWindowLocation"]; }
            set { this["MainWindowLocation"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("640, 420")]
        public Size MainWindowSize
        {
            get { return (Size)this["MainWindowSize"]; }
            set { this["MainWindowSize"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Normal")]
        public FormWindowState MainWindowState
        {
            get { return (FormWindowState)this["MainWindowState"]; }
            set { this["MainWindowState"] = value; }
        }

        /// <summary>
        /// The default is an empty serialized list, so Tasks starts as an empty list.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<ArrayOfPatchTask />")]
        public List<PatchTask> Tasks
        {
            get { return (List<PatchTask>)this["Tasks"]; }
            set { this["Tasks"] = value; }
        }
    }
}
