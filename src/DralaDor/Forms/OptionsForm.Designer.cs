namespace DralaDor.Forms
{
    partial class OptionsForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die GUI-Elemente.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel optionsPanel;
        private System.Windows.Forms.TabControl optionsTabControl;
        private System.Windows.Forms.TableLayoutPanel ftpUploadContainer;
        private System.Windows.Forms.CheckBox ftpUploadCheckBox;
        private System.Windows.Forms.Label ftpAddressLabel;
        private System.Windows.Forms.TextBox ftpAddressTextBox;
        private System.Windows.Forms.TextBox ftpPortTextBox;
        private System.Windows.Forms.Label ftpPortLabel;
        private System.Windows.Forms.Label ftpUsernameLabel;
        private System.Windows.Forms.TextBox ftpUsernameTextBox;
        private System.Windows.Forms.Label ftpPasswordLabel;
        private System.Windows.Forms.TextBox ftpPasswordTextBox;
        private System.Windows.Forms.Label ftpPathLabel;
        private System.Windows.Forms.TextBox ftpPathTextBox;
        private System.Windows.Forms.CheckBox ftpBackupCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.TableLayoutPanel patchTasksContainer;
        private System.Windows.Forms.ComboBox patchTaskComboBox;
        private System.Windows.Forms.TabControl patchTasksTabControl;
        private System.Windows.Forms.FolderBrowserDialog backupFolderDialog;
        private System.Windows.Forms.TableLayoutPanel generalContainer;
        private System.Windows.Forms.Label defaultActionLabel;
        private System.Windows.Forms.Panel defaultActionPanel;
        private System.Windows.Forms.RadioButton defaultActionMainMenu;
        private System.Windows.Forms.RadioButton defaultActionClose;
        private System.Windows.Forms.RadioButton defaultActionAsk;
        private System.Windows.Forms.Label errorActionLabel;
        private System.Windows.Forms.Panel errorActionPanel;
        private System.Windows.Forms.RadioButton errorActionAsk;
        private System.Windows.Forms.RadioButton errorActionMainMenu;
        private System.Windows.Forms.RadioButton errorActionClose;
        private System.Windows.Forms.CheckBox showErrorMessagesCheckBox;
        private System.Windows.Forms.CheckBox backupCheckBox;
        private System.Windows.Forms.Label backupPathLabel;
        private System.Windows.Forms.Label resetLabel;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Panel backupPathPanel;
        private System.Windows.Forms.Button backupPathButton;
        private System.Windows.Forms.TextBox backupPathTextBox;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.ComboBox languageComboBox;

    #region Eigenschaften
        public System.Windows.Forms.TabPage GeneralTab;
        public System.Windows.Forms.TabPage PatchTasksTab;
        public System.Windows.Forms.TabPage FtpUploadTab;
    #endregion

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="OptionsForm"/>-Klasse.
        /// </summary>
        /// <param name="tabPageIndex">Gibt eine TabPage an, die angezeigt werden soll.</param>
        public OptionsForm(int tabPageIndex) : this()
        {
            this.optionsTabControl.SelectTab(tabPageIndex);
        }

        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">Gibt an, ob verwaltete Ressourcen bereinigt werden sollen; andernfalls <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Initialisiert <see cref="OptionsForm"/>.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.optionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.optionsTabControl = new System.Windows.Forms.TabControl();
            this.GeneralTab = new System.Windows.Forms.TabPage();
            this.generalContainer = new System.Windows.Forms.TableLayoutPanel();
            this.defaultActionLabel = new System.Windows.Forms.Label();
            this.defaultActionPanel = new System.Windows.Forms.Panel();
            this.defaultActionMainMenu = new System.Windows.Forms.RadioButton();
            this.defaultActionClose = new System.Windows.Forms.RadioButton();
            this.defaultActionAsk = new System.Windows.Forms.RadioButton();
            this.errorActionLabel = new System.Windows.Forms.Label();
            this.errorActionPanel = new System.Windows.Forms.Panel();
            this.errorActionAsk = new System.Windows.Forms.RadioButton();
            this.errorActionMainMenu = new System.Windows.Forms.RadioButton();
            this.errorActionClose = new System.Windows.Forms.RadioButton();
            this.showErrorMessagesCheckBox = new System.Windows.Forms.CheckBox();
            this.backupCheckBox = new System.Windows.Forms.CheckBox();
            this.backupPathLabel = new System.Windows.Forms.Label();
            this.resetLabel = new System.Windows.Forms.Label();
            this.resetButton = new System.Windows.Forms.Button();
            this.backupPathPanel = new System.Windows.Forms.Panel();
            this.backupPathButton = new System.Windows.Forms.Button();
            this.backupPathTextBox = new System.Windows.Forms.TextBox();
            this.languageLabel = new System.Windows.Forms.Label();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.PatchTasksTab = new System.Windows.Forms.TabPage();
            this.patchTasksContainer = new System.Windows.Forms.TableLayoutPanel();
            this.patchTaskComboBox = new System.Windows.Forms.ComboBox();
            this.patchTasksTabControl = new System.Windows.Forms.TabControl();
            this.FtpUploadTab = new System.Windows.Forms.TabPage();
            this.ftpUploadContainer = new System.Windows.Forms.TableLayoutPanel();
            this.ftpUploadCheckBox = new System.Windows.Forms.CheckBox();
            this.ftpAddressLabel = new System.Windows.Forms.Label();
            this.ftpAddressTextBox = new System.Windows.Forms.TextBox();
            this.ftpPortTextBox = new System.Windows.Forms.TextBox();
            this.ftpPortLabel = new System.Windows.Forms.Label();
            this.ftpUsernameLabel = new System.Windows.Forms.Label();
            this.ftpUsernameTextBox = new System.Windows.Forms.TextBox();
            this.ftpPasswordLabel = new System.Windows.Forms.Label();
            this.ftpPasswordTextBox = new System.Windows.Forms.TextBox();
            this.ftpPathLabel = new System.Windows.Forms.Label();
            this.ftpPathTextBox = new System.Windows.Forms.TextBox();
            this.ftpBackupCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.errorLabel = new System.Windows.Forms.Label();
            this.backupFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.optionsPanel.SuspendLayout();
            this.optionsTabControl.SuspendLayout();
            this.GeneralTab.SuspendLayout();
            this.generalContainer.SuspendLayout();
            this.defaultActionPanel.SuspendLayout();
            this.errorActionPanel.SuspendLayout();
            this.backupPathPanel.SuspendLayout();
            this.PatchTasksTab.SuspendLayout();
            this.patchTasksContainer.SuspendLayout();
            this.FtpUploadTab.SuspendLayout();
            this.ftpUploadContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsPanel
            // 
            resources.ApplyResources(this.optionsPanel, "optionsPanel");
            this.optionsPanel.Controls.Add(this.optionsTabControl, 0, 1);
            this.optionsPanel.Controls.Add(this.okButton, 0, 2);
            this.optionsPanel.Controls.Add(this.errorLabel, 0, 0);
            this.optionsPanel.Name = "optionsPanel";
            // 
            // optionsTabControl
            // 
            resources.ApplyResources(this.optionsTabControl, "optionsTabControl");
            this.optionsTabControl.Controls.Add(this.GeneralTab);
            this.optionsTabControl.Controls.Add(this.PatchTasksTab);
            this.optionsTabControl.Controls.Add(this.FtpUploadTab);
            this.optionsTabControl.Name = "optionsTabControl";
            this.optionsTabControl.SelectedIndex = 0;
            // 
            // GeneralTab
            // 
            resources.ApplyResources(this.GeneralTab, "GeneralTab");
            this.GeneralTab.Controls.Add(this.generalContainer);
            this.GeneralTab.Name = "GeneralTab";
            this.GeneralTab.UseVisualStyleBackColor = true;
            // 
            // generalContainer
            // 
            resources.ApplyResources(this.generalContainer, "generalContainer");
            this.generalContainer.Controls.Add(this.defaultActionLabel, 0, 0);
            this.generalContainer.Controls.Add(this.defaultActionPanel, 1, 0);
            this.generalContainer.Controls.Add(this.errorActionLabel, 0, 2);
            this.generalContainer.Controls.Add(this.errorActionPanel, 1, 2);
            this.generalContainer.Controls.Add(this.showErrorMessagesCheckBox, 0, 4);
            this.generalContainer.Controls.Add(this.backupCheckBox, 0, 6);
            this.generalContainer.Controls.Add(this.backupPathLabel, 0, 8);
            this.generalContainer.Controls.Add(this.resetLabel, 0, 10);
            this.generalContainer.Controls.Add(this.resetButton, 1, 10);
            this.generalContainer.Controls.Add(this.backupPathPanel, 1, 8);
            this.generalContainer.Controls.Add(this.languageLabel, 0, 12);
            this.generalContainer.Controls.Add(this.languageComboBox, 1, 12);
            this.generalContainer.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.generalContainer.Name = "generalContainer";
            // 
            // defaultActionLabel
            // 
            resources.ApplyResources(this.defaultActionLabel, "defaultActionLabel");
            this.defaultActionLabel.Name = "defaultActionLabel";
            // 
            // defaultActionPanel
            // 
            resources.ApplyResources(this.defaultActionPanel, "defaultActionPanel");
            this.defaultActionPanel.Controls.Add(this.defaultActionMainMenu);
            this.defaultActionPanel.Controls.Add(this.defaultActionClose);
            this.defaultActionPanel.Controls.Add(this.defaultActionAsk);
            this.defaultActionPanel.Name = "defaultActionPanel";
            // 
            // defaultActionMainMenu
            // 
            resources.ApplyResources(this.defaultActionMainMenu, "defaultActionMainMenu");
            this.defaultActionMainMenu.Name = "defaultActionMainMenu";
            this.defaultActionMainMenu.TabStop = true;
            this.defaultActionMainMenu.UseVisualStyleBackColor = true;
            // 
            // defaultActionClose
            // 
            resources.ApplyResources(this.defaultActionClose, "defaultActionClose");
            this.defaultActionClose.Name = "defaultActionClose";
            this.defaultActionClose.UseVisualStyleBackColor = true;
            // 
            // defaultActionAsk
            // 
            resources.ApplyResources(this.defaultActionAsk, "defaultActionAsk");
            this.defaultActionAsk.Checked = true;
            this.defaultActionAsk.Name = "defaultActionAsk";
            this.defaultActionAsk.TabStop = true;
            this.defaultActionAsk.UseVisualStyleBackColor = true;
            // 
            // errorActionLabel
            // 
            resources.ApplyResources(this.errorActionLabel, "errorActionLabel");
            this.errorActionLabel.Name = "errorActionLabel";
            // 
            // errorActionPanel
            // 
            resources.ApplyResources(this.errorActionPanel, "errorActionPanel");
            this.errorActionPanel.Controls.Add(this.errorActionAsk);
            this.errorActionPanel.Controls.Add(this.errorActionMainMenu);
            this.errorActionPanel.Controls.Add(this.errorActionClose);
            this.errorActionPanel.Name = "errorActionPanel";
            // 
            // errorActionAsk
            // 
            resources.ApplyResources(this.errorActionAsk, "errorActionAsk");
            this.errorActionAsk.Checked = true;
            this.errorActionAsk.Name = "errorActionAsk";
            this.errorActionAsk.TabStop = true;
            this.errorActionAsk.UseVisualStyleBackColor = true;
            // 
            // errorActionMainMenu
            // 
            resources.ApplyResources(this.errorActionMainMenu, "errorActionMainMenu");
            this.errorActionMainMenu.Name = "errorActionMainMenu";
            this.errorActionMainMenu.UseVisualStyleBackColor = true;
            // 
            // errorActionClose
            // 
            resources.ApplyResources(this.errorActionClose, "errorActionClose");
            this.errorActionClose.Name = "errorActionClose";
            this.errorActionClose.UseVisualStyleBackColor = true;
            // 
            // showErrorMessagesCheckBox
            // 
            resources.ApplyResources(this.showErrorMessagesCheckBox, "showErrorMessagesCheckBox");
            this.showErrorMessagesCheckBox.Checked = true;
            this.showErrorMessagesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.generalContainer.SetColumnSpan(this.showErrorMessagesCheckBox, 2);
            this.showErrorMessagesCheckBox.Name = "showErrorMessagesCheckBox";
            this.showErrorMessagesCheckBox.UseVisualStyleBackColor = true;
            // 
            // backupCheckBox
            // 
            resources.ApplyResources(this.backupCheckBox, "backupCheckBox");
            this.generalContainer.SetColumnSpan(this.backupCheckBox, 2);
            this.backupCheckBox.Name = "backupCheckBox";
            this.backupCheckBox.UseVisualStyleBackColor = true;
            // 
            // backupPathLabel
            // 
            resources.ApplyResources(this.backupPathLabel, "backupPathLabel");
            this.backupPathLabel.Name = "backupPathLabel";
            // 
            // resetLabel
            // 
            resources.ApplyResources(this.resetLabel, "resetLabel");
            this.resetLabel.Name = "resetLabel";
            // 
            // resetButton
            // 
            resources.ApplyResources(this.resetButton, "resetButton");
            this.resetButton.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.resetButton.Name = "resetButton";
            this.resetButton.UseVisualStyleBackColor = true;
            // 
            // backupPathPanel
            // 
            resources.ApplyResources(this.backupPathPanel, "backupPathPanel");
            this.backupPathPanel.Controls.Add(this.backupPathButton);
            this.backupPathPanel.Controls.Add(this.backupPathTextBox);
            this.backupPathPanel.Name = "backupPathPanel";
            // 
            // backupPathButton
            // 
            resources.ApplyResources(this.backupPathButton, "backupPathButton");
            this.backupPathButton.Name = "backupPathButton";
            this.backupPathButton.UseVisualStyleBackColor = true;
            this.backupPathButton.Click += new System.EventHandler(this.backupPathButton_Click);
            // 
            // backupPathTextBox
            // 
            resources.ApplyResources(this.backupPathTextBox, "backupPathTextBox");
            this.backupPathTextBox.Name = "backupPathTextBox";
            this.backupPathTextBox.ReadOnly = true;
            // 
            // languageLabel
            // 
            resources.ApplyResources(this.languageLabel, "languageLabel");
            this.languageLabel.Name = "languageLabel";
            // 
            // languageComboBox
            // 
            resources.ApplyResources(this.languageComboBox, "languageComboBox");
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.Name = "languageComboBox";
            // 
            // PatchTasksTab
            // 
            resources.ApplyResources(this.PatchTasksTab, "PatchTasksTab");
            this.PatchTasksTab.Controls.Add(this.patchTasksContainer);
            this.PatchTasksTab.Name = "PatchTasksTab";
            this.PatchTasksTab.UseVisualStyleBackColor = true;
            // 
            // patchTasksContainer
            // 
            resources.ApplyResources(this.patchTasksContainer, "patchTasksContainer");
            this.patchTasksContainer.Controls.Add(this.patchTaskComboBox, 0, 0);
            this.patchTasksContainer.Controls.Add(this.patchTasksTabControl, 0, 1);
            this.patchTasksContainer.Name = "patchTasksContainer";
            // 
            // patchTaskComboBox
            // 
            resources.ApplyResources(this.patchTaskComboBox, "patchTaskComboBox");
            this.patchTaskComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.patchTaskComboBox.FormattingEnabled = true;
            this.patchTaskComboBox.Name = "patchTaskComboBox";
            this.patchTaskComboBox.SelectedIndexChanged += new System.EventHandler(this.patchTaskComboBox_SelectedIndexChanged);
            // 
            // patchTasksTabControl
            // 
            resources.ApplyResources(this.patchTasksTabControl, "patchTasksTabControl");
            this.patchTasksTabControl.Name = "patchTasksTabControl";
            this.patchTasksTabControl.SelectedIndex = 0;
            // 
            // FtpUploadTab
            // 
            resources.ApplyResources(this.FtpUploadTab, "FtpUploadTab");
            this.FtpUploadTab.Controls.Add(this.ftpUploadContainer);
            this.FtpUploadTab.Name = "FtpUploadTab";
            this.FtpUploadTab.UseVisualStyleBackColor = true;
            // 
            // ftpUploadContainer
            // 
            resources.ApplyResources(this.ftpUploadContainer, "ftpUploadContainer");
            this.ftpUploadContainer.Controls.Add(this.ftpUploadCheckBox, 0, 0);
            this.ftpUploadContainer.Controls.Add(this.ftpAddressLabel, 0, 1);
            this.ftpUploadContainer.Controls.Add(this.ftpAddressTextBox, 1, 1);
            this.ftpUploadContainer.Controls.Add(this.ftpPortTextBox, 1, 2);
            this.ftpUploadContainer.Controls.Add(this.ftpPortLabel, 0, 2);
            this.ftpUploadContainer.Controls.Add(this.ftpUsernameLabel, 0, 3);
            this.ftpUploadContainer.Controls.Add(this.ftpUsernameTextBox, 1, 3);
            this.ftpUploadContainer.Controls.Add(this.ftpPasswordLabel, 0, 4);
            this.ftpUploadContainer.Controls.Add(this.ftpPasswordTextBox, 1, 4);
            this.ftpUploadContainer.Controls.Add(this.ftpPathLabel, 0, 5);
            this.ftpUploadContainer.Controls.Add(this.ftpPathTextBox, 1, 5);
            this.ftpUploadContainer.Controls.Add(this.ftpBackupCheckBox, 0, 6);
            this.ftpUploadContainer.Name = "ftpUploadContainer";
            // 
            // ftpUploadCheckBox
            // 
            resources.ApplyResources(this.ftpUploadCheckBox, "ftpUploadCheckBox");
            this.ftpUploadCheckBox.Checked = DralaDor.Properties.Settings.Default.FTPUpload;
            this.ftpUploadContainer.SetColumnSpan(this.ftpUploadCheckBox, 2);
            this.ftpUploadCheckBox.Name = "ftpUploadCheckBox";
            this.ftpUploadCheckBox.UseVisualStyleBackColor = true;
            // 
            // ftpAddressLabel
            // 
            resources.ApplyResources(this.ftpAddressLabel, "ftpAddressLabel");
            this.ftpAddressLabel.Name = "ftpAddressLabel";
            // 
            // ftpAddressTextBox
            // 
            resources.ApplyResources(this.ftpAddressTextBox, "ftpAddressTextBox");
            this.ftpAddressTextBox.Name = "ftpAddressTextBox";
            // 
            // ftpPortTextBox
            // 
            resources.ApplyResources(this.ftpPortTextBox, "ftpPortTextBox");
            this.ftpPortTextBox.Name = "ftpPortTextBox";
            // 
            // ftpPortLabel
            // 
            resources.ApplyResources(this.ftpPortLabel, "ftpPortLabel");
            this.ftpPortLabel.Name = "ftpPortLabel";
            // 
            // ftpUsernameLabel
            // 
            resources.ApplyResources(this.ftpUsernameLabel, "ftpUsernameLabel");
            this.ftpUsernameLabel.Name = "ftpUsernameLabel";
            // 
            // ftpUsernameTextBox
            // 
            resources.ApplyResources(this.ftpUsernameTextBox, "ftpUsernameTextBox");
            this.ftpUsernameTextBox.Name = "ftpUsernameTextBox";
            // 
            // ftpPasswordLabel
            // 
            resources.ApplyResources(this.ftpPasswordLabel, "ftpPasswordLabel");
            this.ftpPasswordLabel.Name = "ftpPasswordLabel";
            // 
            // ftpPasswordTextBox
            // 
            resources.ApplyResources(this.ftpPasswordTextBox, "ftpPasswordTextBox");
            this.ftpPasswordTextBox.Name = "ftpPasswordTextBox";
            this.ftpPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // ftpPathLabel
            // 
            resources.ApplyResources(this.ftpPathLabel, "ftpPathLabel");
            this.ftpPathLabel.Name = "ftpPathLabel";
            // 
            // ftpPathTextBox
            // 
            resources.ApplyResources(this.ftpPathTextBox, "ftpPathTextBox");
            this.ftpPathTextBox.Name = "ftpPathTextBox";
            // 
            // ftpBackupCheckBox
            // 
            resources.ApplyResources(this.ftpBackupCheckBox, "ftpBackupCheckBox");
            this.ftpUploadContainer.SetColumnSpan(this.ftpBackupCheckBox, 2);
            this.ftpBackupCheckBox.Name = "ftpBackupCheckBox";
            this.ftpBackupCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // errorLabel
            // 
            resources.ApplyResources(this.errorLabel, "errorLabel");
            this.errorLabel.ForeColor = System.Drawing.Color.Red;
            this.errorLabel.Name = "errorLabel";
            // 
            // backupFolderDialog
            // 
            resources.ApplyResources(this.backupFolderDialog, "backupFolderDialog");
            // 
            // OptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optionsPanel);
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.optionsTabControl.ResumeLayout(false);
            this.GeneralTab.ResumeLayout(false);
            this.generalContainer.ResumeLayout(false);
            this.generalContainer.PerformLayout();
            this.defaultActionPanel.ResumeLayout(false);
            this.defaultActionPanel.PerformLayout();
            this.errorActionPanel.ResumeLayout(false);
            this.errorActionPanel.PerformLayout();
            this.backupPathPanel.ResumeLayout(false);
            this.backupPathPanel.PerformLayout();
            this.PatchTasksTab.ResumeLayout(false);
            this.patchTasksContainer.ResumeLayout(false);
            this.FtpUploadTab.ResumeLayout(false);
            this.ftpUploadContainer.ResumeLayout(false);
            this.ftpUploadContainer.PerformLayout();
            this.ResumeLayout(false);            
        }
        #endregion
    }
}
