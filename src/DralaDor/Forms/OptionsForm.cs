/*
 * Runs the options dialog: the constructor copies the saved settings into the controls, and
 * closing with OK validates them and writes them back. Saving also rebuilds the scheduled tasks.
 * Patch tasks are handled through two parallel collections that must stay index-aligned:
 * patchTaskTabs and the entries of patchTaskComboBox. The combo box always holds one extra last
 * entry for adding a task. Only the tab of the selected entry is ever placed in
 * patchTasksTabControl. Closing with Retry, the reset button's result, asks for confirmation and
 * then deletes the scheduled task folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Windows.Forms;
using DralaDor.PatchingSystem;

namespace DralaDor.Forms
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Die Tabs der einzelnen <see cref="PatchTask"/>s.
        /// </summary>
        private List<PatchTaskTab> patchTaskTabs = new List<PatchTaskTab>();

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="OptionsForm"/>-Klasse.
        /// </summary>
        public OptionsForm()
        {
            this.InitializeComponent();
            Utilities.HideTabControl(this.patchTasksTabControl, TabAppearance.Normal);
            // loadProperties writes into controls created by InitializeComponent, so it must come
            // after it.
            this.loadProperties();
        }

        #region Methoden
        /// <summary>
        /// Lädt die Einstellungen in die Eingabefelder.
        /// </summary>
        private void loadProperties()
        {
            // Each radio button compares itself with the stored value, and this replaces the
            // designer's default check on the Ask button. If the value matches none of the three,
            // no button ends up checked, and saveProperties then leaves DefaultAction unchanged.
            this.defaultActionAsk.Checked = Properties.Settings.Default.DefaultAction == FinalAction.Ask;
            this.defaultActionMainMenu.Checked = Properties.Settings.Default.DefaultAction == FinalAction.MainMenu;
            this.defaultActionClose.Checked = Properties.Settings.Default.DefaultAction == FinalAction.Close;
            this.errorActionAsk.Checked = Properties.Settings.Default.ErrorAction == FinalAction.Ask;
            this.errorActionMainMenu.Checked = Properties.Settings.Default.ErrorAction == FinalAction.MainMenu;
            this.errorActionClose.Checked = Properties.Settings.Default.ErrorAction == FinalAction.Close;
            this.showErrorMessagesCheckBox.Checked = Properties.Settings.Default.ShowMessages;
            this.backupCheckBox.Checked = Properties.Settings.Default.AutoBackup;
            this.backupPathTextBox.Text = Properties.Settings.Default.BackupPath;

            // Sprachen
            foreach (CultureInfo language in Constants.ProvidedLanguages)
            {
                // Display names are added in list order, so combo index i always stands for
                // Constants.ProvidedLanguages[i]. saveProperties relies on that when it reads the
                // language back by index.
                this.languageComboBox.Items.Add(language.DisplayName);
            }

            // FindIndex yields -1 when the stored language is not in the list, which leaves the
            // combo box without a selection until the fallback below picks the first entry.
            this.languageComboBox.SelectedIndex = Constants.ProvidedLanguages.FindIndex(language => language.Equals(Properties.Settings.Default.Language));

            if (this.languageComboBox.SelectedIndex == -1)
            {
                this.languageComboBox.SelectedIndex = 0;
            }

            // PatchTasks
            foreach (PatchTask item in Properties.Settings.Default.Tasks)
            {
                // Name and tab are appended in the same order, so combo index i maps to
                // patchTaskTabs[i]. The tab is not put into the tab control here; the selection
                // handler does that.
                this.patchTaskComboBox.Items.Add(item.Name);
                var patchTaskTab = new PatchTaskTab(item);
                patchTaskTab.NameChanged += new EventHandler(this.patchTaskTab_NameChanged);
                patchTaskTab.DeleteButtonPressed += new EventHandler(this.patchTaskTab_Deleted);
                this.patchTaskTabs.Add(patchTaskTab);
            }

            // This trailing entry makes Items.Count always one more than patchTaskTabs.Count, and
            // selecting it creates a new task.
            this.patchTaskComboBox.Items.Add(OptionsFormStrings.AddTask);

            if (this.patchTaskComboBox.Items.Count > 1)
            {
                // Selection is set only when a real task exists, because selecting the add entry
                // would immediately create an empty task.
                this.patchTaskComboBox.SelectedIndex = 0;
            }

            // FTP-Upload
            this.ftpAddressTextBox.Text = Properties.Settings.Default.FTPInfos.IPAddressOrHostName;
            this.ftpPortTextBox.Text = Properties.Settings.Default.FTPInfos.Port.ToString();
            this.ftpUsernameTextBox.Text = Properties.Settings.Default.FTPInfos.User;
            this.ftpPasswordTextBox.Text = Properties.Settings.Default.FTPInfos.Password;
            this.ftpPathTextBox.Text = Properties.Settings.Default.FTPInfos.Path;
            this.ftpBackupCheckBox.Checked = Properties.Settings.Default.FTPInfos.Backup;
        }

        /// <summary>
        /// Speichert die Werte der Eingabefelder in den Einstellungen.
        /// </summary>
        private void saveProperties()
        {
            // The three radio buttons share one panel, so at most one is checked and the first
            // match wins.
            if (this.defaultActionAsk.Checked)
            {
                Properties.Settings.Default.DefaultAction = FinalAction.Ask;
            }
            else if (this.defaultActionMainMenu.Checked)
            {
                Properties.Settings.Default.DefaultAction = FinalAction.MainMenu;
            }
            else if (this.defaultActionClose.Checked)
            {
                Properties.Settings.Default.DefaultAction = FinalAction.Close;
            }

            if (this.errorActionAsk.Checked)
            {
                Properties.Settings.Default.ErrorAction = FinalAction.Ask;
            }
            else if (this.errorActionMainMenu.Checked)
            {
                Properties.Settings.Default.ErrorAction = FinalAction.MainMenu;
            }
            else if (this.errorActionClose.Checked)
            {
                Properties.Settings.Default.ErrorAction = FinalAction.Close;
            }

            Properties.Settings.Default.ShowMessages = this.showErrorMessagesCheckBox.Checked;
            Properties.Settings.Default.AutoBackup = this.backupCheckBox.Checked;
            Properties.Settings.Default.BackupPath = this.backupPathTextBox.Text;
            // Reads the language back by position, which depends on the combo box and
            // Constants.ProvidedLanguages having the same order.
            Properties.Settings.Default.Language = Constants.ProvidedLanguages[this.languageComboBox.SelectedIndex];

            // Geplante Tasks neu erstellen
            SchTasksSystem.SchTasks.Delete("selrolor\\QUADAVO-Patcher");
            // The whole task folder is deleted and rebuilt from the current tabs, so removed or
            // renamed tasks do not survive. Each task receives the loop index i, the same position
            // its PatchTask gets in the saved Tasks list.
            var folder = new SchTasksSystem.SchTasks.Folder("selrolor");
            folder.SubFolders.Add(new SchTasksSystem.SchTasks.Folder("QUADAVO-Patcher"));
            var patchTasks = new List<PatchTask>(this.patchTaskTabs.Count);

            for (int i = 0; i < this.patchTaskTabs.Count; i++)
            {
                // Every read of the PatchTask getter validates the fields and builds a new
                // PatchTask. The next line reads it twice more, so each tab is validated three
                // times per save. validateValues has already ensured that none of these reads
                // returns null.
                patchTasks.Add(this.patchTaskTabs[i].PatchTask);
                folder["QUADAVO-Patcher"].Tasks.Add(new SchTasksSystem.SchTasks.Task(this.patchTaskTabs[i].PatchTask.Name, Application.ExecutablePath, "", this.patchTaskTabs[i].PatchTask.TimeScheduler, i));
            }

            // Create is called only after all tasks are added to the subfolder.
            folder.Create();
            Properties.Settings.Default.Tasks = patchTasks;

            // FTP-Upload
            int port;

            // Non-numeric port text keeps the previously saved port. This matters when FTP upload
            // is off, because validateValues skips the port check then.
            if (!int.TryParse(this.ftpPortTextBox.Text, out port))
            {
                port = Properties.Settings.Default.FTPInfos.Port;
            }

            Properties.Settings.Default.FTPUpload = this.ftpUploadCheckBox.Checked;
            Properties.Settings.Default.FTPInfos = new PatchingSystem.FTP.FTPUploadInformations()
            {
                IPAddressOrHostName = this.ftpAddressTextBox.Text,
                Port = port,
                User = this.ftpUsernameTextBox.Text,
                Password = this.ftpPasswordTextBox.Text,
                Path = this.ftpPathTextBox.Text,
                Backup = this.ftpBackupCheckBox.Checked
            };
        }

        /// <summary>
        /// Überprüft die Werte der Eingabefelder auf Gültigkeit.
        /// </summary>
        private bool validateValues()
        {
            IPAddress ipAddress;
            int port;

            // The FTP fields are checked only when upload is enabled; otherwise any text passes.
            if (this.ftpUploadCheckBox.Checked)
            {
                // An address passes if it parses as an IP literal or if a DNS lookup succeeds. Any
                // exception from the lookup rejects the whole form.
                if (!IPAddress.TryParse(this.ftpAddressTextBox.Text, out ipAddress))
                {
                    try
                    {
                        Dns.GetHostEntry(this.ftpAddressTextBox.Text);
                    }
                    catch
                    {
                        return false;
                    }
                }

                if (string.IsNullOrWhiteSpace(this.ftpAddressTextBox.Text))
                {
                    return false;
                }

                // Port must be an integer from 1 to 65535: "21" passes, while "0", "65536" and
                // "abc" fail.
                if (!int.TryParse(this.ftpPortTextBox.Text, out port) || port < 1 || port > 65535)
                {
                    return false;
                }
            }

            // A null PatchTask marks a tab whose own checks failed, such as an unparsable time, an
            // out-of-range day or an unusable file. The backup folder must exist only when
            // automatic backup is on.
            return
                !this.patchTaskTabs.Any(patchTaskTab => patchTaskTab.PatchTask == null) &&
                (!this.backupCheckBox.Checked || Directory.Exists(this.backupPathTextBox.Text));
        }
        #endregion

        #region Eventhandler
        /// <summary>
        /// Wird ausgelöst, wenn ein <see cref="OptionsForm.PatchTaskTab"/> gelöscht wird.
        /// </summary>
        /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        private void patchTaskTab_Deleted(object sender, EventArgs e)
        {
            // sender is the tab itself, since deleteButton_Click passes this.
            this.patchTaskTabs.Remove(sender as PatchTaskTab);
            this.patchTasksTabControl.TabPages.Remove(sender as PatchTaskTab);
            // This removes the combo's selected entry. That matches the deleted tab because only
            // the selected task's tab is ever shown.
            this.patchTaskComboBox.Items.RemoveAt(this.patchTaskComboBox.SelectedIndex);

            // Resetting to -1 first makes the next assignment a real change, so the selection
            // handler runs and shows a tab. Example: tasks a, b and c, delete b gives items [a, c,
            // add], and index 1 then shows c. With only the add entry left, nothing is selected
            // and no tab is shown.
            if (this.patchTaskComboBox.Items.Count > 1)
            {
                this.patchTaskComboBox.SelectedIndex = -1;
                this.patchTaskComboBox.SelectedIndex = this.patchTaskComboBox.Items.Count - 2;
            }
        }

        /// <summary>
        /// Wird ausgelöst, wenn sich der Name eines <see cref="OptionsForm.PatchTaskTab"/> ändert.
        /// </summary>
        /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        private void patchTaskTab_NameChanged(object sender, EventArgs e)
        {
            // sender is the name TextBox forwarded by the tab, and the selected entry is its task
            // because only the selected task's tab is visible.
            this.patchTaskComboBox.Items[this.patchTaskComboBox.SelectedIndex] = (sender as TextBox).Text;
            (sender as TextBox).Focus();
        }

        /// <summary>
        /// Wird ausgelöst, wenn ein anderes Element in patchTaskComboBox ausgewählt wird.
        /// </summary>
        /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        private void patchTaskComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;

            // -1 is ignored; it is set on purpose after a deletion.
            if (comboBox.SelectedIndex != -1)
            {
                // Picking the add entry inserts an empty name before it and appends a new tab,
                // which keeps the index alignment. Example: items [a, b, add] and picking index 2
                // gives [a, b, "", add] with the new tab at patchTaskTabs[2]. Setting
                // SelectedIndex below re-enters this handler, and both calls then show that tab.
                if (comboBox.SelectedIndex == comboBox.Items.Count - 1)
                {
                    comboBox.Items.Insert(comboBox.SelectedIndex, "");
                    var patchTaskTab = new PatchTaskTab();
                    patchTaskTab.NameChanged += new EventHandler(this.patchTaskTab_NameChanged);
                    patchTaskTab.DeleteButtonPressed += new EventHandler(this.patchTaskTab_Deleted);
                    this.patchTaskTabs.Add(patchTaskTab);
                    comboBox.SelectedIndex = comboBox.Items.Count - 2;
                }

                // Clearing first keeps exactly one PatchTaskTab in the tab control.
                this.patchTasksTabControl.TabPages.Clear();
                this.patchTasksTabControl.TabPages.Add(this.patchTaskTabs[comboBox.SelectedIndex]);
                this.patchTasksTabControl.SelectTab(this.patchTaskTabs[comboBox.SelectedIndex]);
            }
        }

        /// <summary>
        /// Wird ausgelöst, wenn der backupPathButton geklickt wird.
        /// </summary>
        /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        private void backupPathButton_Click(object sender, EventArgs e)
        {
            if (this.backupFolderDialog.ShowDialog() == DialogResult.OK)
            {
                // The text box is read-only, so this dialog is the only way to change the path in
                // the form.
                this.backupPathTextBox.Text = this.backupFolderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Wird ausgelöst, bevor die <see cref="OptionsForm"/> geschlossen wird.
        /// </summary>
        /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
        /// <param name="e">Ein <see cref="FormClosingEventArgs"/>, das die Ereignisdaten enthält.</param>
        private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // okButton sets DialogResult.OK and resetButton sets Retry. Any other result closes
            // without saving.
            if (this.DialogResult == DialogResult.OK)
            {
                if (this.validateValues())
                {
                    this.errorLabel.Visible = false;
                    this.saveProperties();
                }
                else
                {
                    // Cancelling keeps the dialog open with the error label shown, so the user can
                    // correct the input.
                    e.Cancel = true;
                    SystemSounds.Asterisk.Play();
                    this.errorLabel.Visible = true;
                }
            }
            else if (this.DialogResult == DialogResult.Retry)
            {
                // Only Yes deletes the scheduled task folder and lets the form close; No cancels
                // the close.
                if (MessageBox.Show(OptionsFormStrings.ResetText, OptionsFormStrings.ResetTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    SchTasksSystem.SchTasks.Delete("selrolor\\QUADAVO-Patcher");
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion
    }
}
