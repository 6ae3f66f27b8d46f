using System;
using System.Windows.Forms;

namespace DralaDor.Forms
{
	public partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.banner = new System.Windows.Forms.PictureBox();
			this.miBar = new System.Windows.Forms.MainMenu(this.components);
			this.fileMi = new System.Windows.Forms.MenuItem();
			this.newMi = new System.Windows.Forms.MenuItem();
			this.quadavoPSMi = new System.Windows.Forms.MenuItem();
			this.upsMi = new System.Windows.Forms.MenuItem();
			this.ipsMi = new System.Windows.Forms.MenuItem();
			this.openMi = new System.Windows.Forms.MenuItem();
			this.miSeparator1 = new System.Windows.Forms.MenuItem();
			this.quitMi = new System.Windows.Forms.MenuItem();
			this.toolsMi = new System.Windows.Forms.MenuItem();
			this.optionsMi = new System.Windows.Forms.MenuItem();
			this.automationMi = new System.Windows.Forms.MenuItem();
			this.ftpUploadMi = new System.Windows.Forms.MenuItem();
			this.helpMi = new System.Windows.Forms.MenuItem();
			this.infoMi = new System.Windows.Forms.MenuItem();
			this.execPatchOrgFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.execPatchPatchFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.execPatchModFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.createPatchPatchFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.createPatchOrgFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.createPatchModFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.progressTab = new System.Windows.Forms.TabPage();
			this.progressContainer = new System.Windows.Forms.TableLayoutPanel();
			this.progressProgressBar = new System.Windows.Forms.ProgressBar();
			this.createPatchTab = new System.Windows.Forms.TabPage();
			this.createPatchContainer = new System.Windows.Forms.TableLayoutPanel();
			this.createPatchPatchingSystemBox = new System.Windows.Forms.GroupBox();
			this.createPatchUPSRadioButton = new System.Windows.Forms.RadioButton();
			this.createPatchIPSRadioButton = new System.Windows.Forms.RadioButton();
			this.createPatchQUADAVORadioButton = new System.Windows.Forms.RadioButton();
			this.createPatchErrorLabel = new System.Windows.Forms.Label();
			this.createPatchPatchLabel = new System.Windows.Forms.Label();
			this.createPatchPatchTextBox = new System.Windows.Forms.TextBox();
			this.createPatchPatchButton = new System.Windows.Forms.Button();
			this.createPatchOrgLabel = new System.Windows.Forms.Label();
			this.createPatchOrgTextBox = new System.Windows.Forms.TextBox();
			this.createPatchOrgButton = new System.Windows.Forms.Button();
			this.createPatchModLabel = new System.Windows.Forms.Label();
			this.createPatchModTextBox = new System.Windows.Forms.TextBox();
			this.createPatchModButton = new System.Windows.Forms.Button();
			this.createPatchBottomPanel = new System.Windows.Forms.Panel();
			this.createPatchPrevButton = new System.Windows.Forms.Button();
			this.createPatchStartButton = new System.Windows.Forms.Button();
			this.execPatchTab = new System.Windows.Forms.TabPage();
			this.execPatchContainer = new System.Windows.Forms.TableLayoutPanel();
			this.execPatchBottomPanel = new System.Windows.Forms.Panel();
			this.execPatchPrevButton = new System.Windows.Forms.Button();
			this.execPatchStartButton = new System.Windows.Forms.Button();
			this.execPatchHashCheckBox = new System.Windows.Forms.CheckBox();
			this.execPatchErrorLabel = new System.Windows.Forms.Label();
			this.execPatchPatchLabel = new System.Windows.Forms.Label();
			this.execPatchPatchTextBox = new System.Windows.Forms.TextBox();
			this.execPatchPatchButton = new System.Windows.Forms.Button();
			this.execPatchOrgLabel = new System.Windows.Forms.Label();
			this.execPatchOrgTextBox = new System.Windows.Forms.TextBox();
			this.execPatchOrgButton = new System.Windows.Forms.Button();
			this.execPatchModLabel = new System.Windows.Forms.Label();
			this.execPatchModTextBox = new System.Windows.Forms.TextBox();
			this.execPatchModButton = new System.Windows.Forms.Button();
			this.mainMenuTab = new System.Windows.Forms.TabPage();
			this.mainMenuContainer = new System.Windows.Forms.TableLayoutPanel();
			this.mainMenuContainerIcon = new System.Windows.Forms.PictureBox();
			this.execPatchButton = new System.Windows.Forms.Button();
			this.createPatchButton = new System.Windows.Forms.Button();
			this.showProjectsButton = new System.Windows.Forms.Button();
			this.publishProjectButton = new System.Windows.Forms.Button();
			this.editProjectButton = new System.Windows.Forms.Button();
			this.installFileAssocs = new System.Windows.Forms.CheckBox();
			this.mainBody = new System.Windows.Forms.TabControl();
			((System.ComponentModel.ISupportInitialize)(this.banner)).BeginInit();
			this.progressTab.SuspendLayout();
			this.progressContainer.SuspendLayout();
			this.createPatchTab.SuspendLayout();
			this.createPatchContainer.SuspendLayout();
			this.createPatchPatchingSystemBox.SuspendLayout();
			this.createPatchBottomPanel.SuspendLayout();
			this.execPatchTab.SuspendLayout();
			this.execPatchContainer.SuspendLayout();
			this.execPatchBottomPanel.SuspendLayout();
			this.mainMenuTab.SuspendLayout();
			this.mainMenuContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainMenuContainerIcon)).BeginInit();
			this.mainBody.SuspendLayout();
			this.SuspendLayout();
			// 
			// banner
			// 
			resources.ApplyResources(this.banner, "banner");
			this.banner.Name = "banner";
			this.banner.TabStop = false;
			// 
			// miBar
			// 
			this.miBar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.fileMi,
				this.toolsMi,
				this.helpMi});
			// 
			// fileMi
			// 
			this.fileMi.Index = 0;
			this.fileMi.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.newMi,
				this.openMi,
				this.miSeparator1,
				this.quitMi});
			resources.ApplyResources(this.fileMi, "fileMi");
			// 
			// newMi
			// 
			this.newMi.Index = 0;
			this.newMi.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.quadavoPSMi,
				this.upsMi,
				this.ipsMi});
			resources.ApplyResources(this.newMi, "newMi");
			// 
			// quadavoPSMi
			// 
			this.quadavoPSMi.Index = 0;
			resources.ApplyResources(this.quadavoPSMi, "quadavoPSMi");
			this.quadavoPSMi.Click += new System.EventHandler(this.quadavoPSMi_Click);
			// 
			// upsMi
			// 
			this.upsMi.Index = 1;
			resources.ApplyResources(this.upsMi, "upsMi");
			this.upsMi.Click += new System.EventHandler(this.upsMi_Click);
			// 
			// ipsMi
			// 
			this.ipsMi.Index = 2;
			resources.ApplyResources(this.ipsMi, "ipsMi");
			this.ipsMi.Click += new System.EventHandler(this.ipsMi_Click);
			// 
			// openMi
			// 
			this.openMi.Index = 1;
			resources.ApplyResources(this.openMi, "openMi");
			this.openMi.Click += new System.EventHandler(this.openMi_Click);
			// 
			// miSeparator1
			// 
			this.miSeparator1.Index = 2;
			resources.ApplyResources(this.miSeparator1, "miSeparator1");
			// 
			// quitMi
			// 
			this.quitMi.Index = 3;
			resources.ApplyResources(this.quitMi, "quitMi");
			this.quitMi.Click += new System.EventHandler(this.quitMi_Click);
			// 
			// toolsMi
			// 
			this.toolsMi.Index = 1;
			this.toolsMi.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.optionsMi,
				this.automationMi,
				this.ftpUploadMi});
			resources.ApplyResources(this.toolsMi, "toolsMi");
			// 
			// optionsMi
			// 
			this.optionsMi.Index = 0;
			resources.ApplyResources(this.optionsMi, "optionsMi");
			this.optionsMi.Click += new System.EventHandler(this.optionsMi_Click);
			// 
			// automationMi
			// 
			this.automationMi.Index = 1;
			resources.ApplyResources(this.automationMi, "automationMi");
			this.automationMi.Click += new System.EventHandler(this.automationMi_Click);
			// 
			// ftpUploadMi
			// 
			this.ftpUploadMi.Index = 2;
			resources.ApplyResources(this.ftpUploadMi, "ftpUploadMi");
			this.ftpUploadMi.Click += new System.EventHandler(this.ftpUploadMi_Click);
			// 
			// helpMi
			// 
			this.helpMi.Index = 2;
			this.helpMi.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.infoMi});
			resources.ApplyResources(this.helpMi, "helpMi");
			// 
			// infoMi
			// 
			this.infoMi.Index = 0;
			resources.ApplyResources(this.infoMi, "infoMi");
			this.infoMi.Click += new System.EventHandler(this.infoMi_Click);
			// 
			// execPatchOrgFileDialog
			// 
			this.execPatchOrgFileDialog.AddExtension = false;
			this.execPatchOrgFileDialog.Filter = Properties.Resources.ROMFileFilter;
			this.execPatchOrgFileDialog.InitialDirectory = Properties.Settings.Default.OrgSourceFolder;
			this.execPatchOrgFileDialog.RestoreDirectory = true;
			resources.ApplyResources(this.execPatchOrgFileDialog, "execPatchOrgFileDialog");
			// 
			// execPatchPatchFileDialog
			// 
			this.execPatchPatchFileDialog.AddExtension = false;
			this.execPatchPatchFileDialog.Filter = Properties.Resources.PatchFileFilter;
			this.execPatchPatchFileDialog.InitialDirectory = Properties.Settings.Default.PatchSourceFolder;
			this.execPatchPatchFileDialog.RestoreDirectory = true;
			resources.ApplyResources(this.execPatchPatchFileDialog, "execPatchPatchFileDialog");
			// 
			// execPatchModFileDialog
			// 
			this.execPatchModFileDialog.Filter = Properties.Resources.ROMFileFilter;
			this.execPatchModFileDialog.InitialDirectory = Properties.Settings.Default.ModDestinationFolder;
			this.execPatchModFileDialog.RestoreDirectory = true;
			resources.ApplyResources(this.execPatchModFileDialog, "execPatchModFileDialog");
			// 
			// createPatchPatchFileDialog
			// 
			this.createPatchPatchFileDialog.DefaultExt = "rhrps";
			this.createPatchPatchFileDialog.Filter = Properties.Resources.PatchFileFilter;
			this.createPatchPatchFileDialog.FilterIndex = 2;
			this.createPatchPatchFileDialog.InitialDirectory = Properties.Settings.Default.PatchDestinationFolder;
			this.createPatchPatchFileDialog.RestoreDirectory = true;
			resources.ApplyResources(this.createPatchPatchFileDialog, "createPatchPatchFileDialog");
			// 
			// createPatchOrgFileDialog
			// 
			this.createPatchOrgFileDialog.Filter = Properties.Resources.ROMFileFilter;
			this.createPatchOrgFileDialog.InitialDirectory = Properties.Settings.Default.OrgSourceFolder;
			this.createPatchOrgFileDialog.RestoreDirectory = true;
			resources.ApplyResources(this.createPatchOrgFileDialog, "createPatchOrgFileDialog");
			// 
			// createPatchModFileDialog
			// 
			this.createPatchModFileDialog.Filter = Properties.Resources.ROMFileFilter;
			this.createPatchModFileDialog.InitialDirectory = Properties.Settings.Default.ModSourceFolder;
			this.createPatchModFileDialog.RestoreDirectory = true;
			resources.ApplyResources(this.createPatchModFileDialog, "createPatchModFileDialog");
			// 
			// progressTab
			// 
			this.progressTab.Controls.Add(this.progressContainer);
			resources.ApplyResources(this.progressTab, "progressTab");
			this.progressTab.Name = "progressTab";
			this.progressTab.UseVisualStyleBackColor = true;
			// 
			// progressContainer
			// 
			resources.ApplyResources(this.progressContainer, "progressContainer");
			this.progressContainer.Controls.Add(this.progressProgressBar, 0, 1);
			this.progressContainer.Name = "progressContainer";
			// 
			// progressProgressBar
			// 
			resources.ApplyResources(this.progressProgressBar, "progressProgressBar");
			this.progressProgressBar.MarqueeAnimationSpeed = 1;
			this.progressProgressBar.Name = "progressProgressBar";
			this.progressProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			// 
			// createPatchTab
			// 
			this.createPatchTab.Controls.Add(this.createPatchContainer);
			resources.ApplyResources(this.createPatchTab, "createPatchTab");
			this.createPatchTab.Name = "createPatchTab";
			this.createPatchTab.UseVisualStyleBackColor = true;
			// 
			// createPatchContainer
			// 
			resources.ApplyResources(this.createPatchContainer, "createPatchContainer");
			this.createPatchContainer.Controls.Add(this.createPatchPatchingSystemBox, 0, 0);
			this.createPatchContainer.Controls.Add(this.createPatchErrorLabel, 0, 1);
			this.createPatchContainer.Controls.Add(this.createPatchPatchLabel, 0, 2);
			this.createPatchContainer.Controls.Add(this.createPatchPatchTextBox, 0, 3);
			this.createPatchContainer.Controls.Add(this.createPatchPatchButton, 1, 3);
			this.createPatchContainer.Controls.Add(this.createPatchOrgLabel, 0, 4);
			this.createPatchContainer.Controls.Add(this.createPatchOrgTextBox, 0, 5);
			this.createPatchContainer.Controls.Add(this.createPatchOrgButton, 1, 5);
			this.createPatchContainer.Controls.Add(this.createPatchModLabel, 0, 6);
			this.createPatchContainer.Controls.Add(this.createPatchModTextBox, 0, 7);
			this.createPatchContainer.Controls.Add(this.createPatchModButton, 1, 7);
			this.createPatchContainer.Controls.Add(this.createPatchBottomPanel, 0, 8);
			this.createPatchContainer.Name = "createPatchContainer";
			// 
			// createPatchPatchingSystemBox
			// 
			this.createPatchContainer.SetColumnSpan(this.createPatchPatchingSystemBox, 2);
			this.createPatchPatchingSystemBox.Controls.Add(this.createPatchUPSRadioButton);
			this.createPatchPatchingSystemBox.Controls.Add(this.createPatchIPSRadioButton);
			this.createPatchPatchingSystemBox.Controls.Add(this.createPatchQUADAVORadioButton);
			resources.ApplyResources(this.createPatchPatchingSystemBox, "createPatchPatchingSystemBox");
			this.createPatchPatchingSystemBox.Name = "createPatchPatchingSystemBox";
			this.createPatchPatchingSystemBox.TabStop = false;
			// 
			// createPatchUPSRadioButton
			// 
			resources.ApplyResources(this.createPatchUPSRadioButton, "createPatchUPSRadioButton");
			this.createPatchUPSRadioButton.Name = "createPatchUPSRadioButton";
			this.createPatchUPSRadioButton.TabStop = true;
			this.createPatchUPSRadioButton.UseVisualStyleBackColor = true;
			this.createPatchUPSRadioButton.CheckedChanged += new System.EventHandler(this.createPatchUPSRadioButton_CheckedChanged);
			// 
			// createPatchIPSRadioButton
			// 
			resources.ApplyResources(this.createPatchIPSRadioButton, "createPatchIPSRadioButton");
			this.createPatchIPSRadioButton.Name = "createPatchIPSRadioButton";
			this.createPatchIPSRadioButton.TabStop = true;
			this.createPatchIPSRadioButton.UseVisualStyleBackColor = true;
			this.createPatchIPSRadioButton.CheckedChanged += new System.EventHandler(this.createPatchIPSRadioButton_CheckedChanged);
			// 
			// createPatchQUADAVORadioButton
			// 
			resources.ApplyResources(this.createPatchQUADAVORadioButton, "createPatchQUADAVORadioButton");
			this.createPatchQUADAVORadioButton.Checked = true;
			this.createPatchQUADAVORadioButton.Name = "createPatchQUADAVORadioButton";
			this.createPatchQUADAVORadioButton.TabStop = true;
			this.createPatchQUADAVORadioButton.UseVisualStyleBackColor = true;
			this.createPatchQUADAVORadioButton.CheckedChanged += new System.EventHandler(this.createPatchQUADAVORadioButton_CheckedChanged);
			// 
			// createPatchErrorLabel
			// 
			resources.ApplyResources(this.createPatchErrorLabel, "createPatchErrorLabel");
			this.createPatchContainer.SetColumnSpan(this.createPatchErrorLabel, 2);
			this.createPatchErrorLabel.ForeColor = System.Drawing.Color.Red;
			this.createPatchErrorLabel.Name = "createPatchErrorLabel";
			// 
			// createPatchPatchLabel
			// 
			resources.ApplyResources(this.createPatchPatchLabel, "createPatchPatchLabel");
			this.createPatchContainer.SetColumnSpan(this.createPatchPatchLabel, 2);
			this.createPatchPatchLabel.Name = "createPatchPatchLabel";
			// 
			// createPatchPatchTextBox
			// 
			resources.ApplyResources(this.createPatchPatchTextBox, "createPatchPatchTextBox");
			this.createPatchPatchTextBox.Name = "createPatchPatchTextBox";
			this.createPatchPatchTextBox.ReadOnly = true;
			// 
			// createPatchPatchButton
			// 
			resources.ApplyResources(this.createPatchPatchButton, "createPatchPatchButton");
			this.createPatchPatchButton.Name = "createPatchPatchButton";
			this.createPatchPatchButton.UseVisualStyleBackColor = true;
			this.createPatchPatchButton.Click += new System.EventHandler(this.createPatchPatchButton_Click);
			// 
			// createPatchOrgLabel
			// 
			resources.ApplyResources(this.createPatchOrgLabel, "createPatchOrgLabel");
			this.createPatchContainer.SetColumnSpan(this.createPatchOrgLabel, 2);
			this.createPatchOrgLabel.Name = "createPatchOrgLabel";
			// 
			// createPatchOrgTextBox
			// 
			resources.ApplyResources(this.createPatchOrgTextBox, "createPatchOrgTextBox");
			this.createPatchOrgTextBox.Name = "createPatchOrgTextBox";
			this.createPatchOrgTextBox.ReadOnly = true;
			// 
			// createPatchOrgButton
			// 
			resources.ApplyResources(this.createPatchOrgButton, "createPatchOrgButton");
			this.createPatchOrgButton.Name = "createPatchOrgButton";
			this.createPatchOrgButton.UseVisualStyleBackColor = true;
			this.createPatchOrgButton.Click += new System.EventHandler(this.createPatchOrgButton_Click);
			// 
			// createPatchModLabel
			// 
			resources.ApplyResources(this.createPatchModLabel, "createPatchModLabel");
			this.createPatchContainer.SetColumnSpan(this.createPatchModLabel, 2);
			this.createPatchModLabel.Name = "createPatchModLabel";
			// 
			// createPatchModTextBox
			// 
			resources.ApplyResources(this.createPatchModTextBox, "createPatchModTextBox");
			this.createPatchModTextBox.Name = "createPatchModTextBox";
			this.createPatchModTextBox.ReadOnly = true;
			// 
			// createPatchModButton
			// 
			resources.ApplyResources(this.createPatchModButton, "createPatchModButton");
			this.createPatchModButton.Name = "createPatchModButton";
			this.createPatchModButton.UseVisualStyleBackColor = true;
			this.createPatchModButton.Click += new System.EventHandler(this.createPatchModButton_Click);
			// 
			// createPatchBottomPanel
			// 
			this.createPatchContainer.SetColumnSpan(this.createPatchBottomPanel, 2);
			this.createPatchBottomPanel.Controls.Add(this.createPatchPrevButton);
			this.createPatchBottomPanel.Controls.Add(this.createPatchStartButton);
			resources.ApplyResources(this.createPatchBottomPanel, "createPatchBottomPanel");
			this.createPatchBottomPanel.Name = "createPatchBottomPanel";
			// 
			// createPatchPrevButton
			// 
			resources.ApplyResources(this.createPatchPrevButton, "createPatchPrevButton");
			this.createPatchPrevButton.Name = "createPatchPrevButton";
			this.createPatchPrevButton.UseVisualStyleBackColor = true;
			this.createPatchPrevButton.Click += new System.EventHandler(this.createPatchPrevButton_Click);
			// 
			// createPatchStartButton
			// 
			resources.ApplyResources(this.createPatchStartButton, "createPatchStartButton");
			this.createPatchStartButton.Name = "createPatchStartButton";
			this.createPatchStartButton.UseVisualStyleBackColor = true;
			this.createPatchStartButton.Click += new System.EventHandler(this.createPatchStartButton_Click);
			// 
			// execPatchTab
			// 
			this.execPatchTab.Controls.Add(this.execPatchContainer);
			resources.ApplyResources(this.execPatchTab, "execPatchTab");
			this.execPatchTab.Name = "execPatchTab";
			this.execPatchTab.UseVisualStyleBackColor = true;
			// 
			// execPatchContainer
			// 
			resources.ApplyResources(this.execPatchContainer, "execPatchContainer");
			this.execPatchContainer.Controls.Add(this.execPatchBottomPanel, 0, 7);
			this.execPatchContainer.Controls.Add(this.execPatchErrorLabel, 0, 0);
			this.execPatchContainer.Controls.Add(this.execPatchPatchLabel, 0, 1);
			this.execPatchContainer.Controls.Add(this.execPatchPatchTextBox, 0, 2);
			this.execPatchContainer.Controls.Add(this.execPatchPatchButton, 1, 2);
			this.execPatchContainer.Controls.Add(this.execPatchOrgLabel, 0, 3);
			this.execPatchContainer.Controls.Add(this.execPatchOrgTextBox, 0, 4);
			this.execPatchContainer.Controls.Add(this.execPatchOrgButton, 1, 4);
			this.execPatchContainer.Controls.Add(this.execPatchModLabel, 0, 5);
			this.execPatchContainer.Controls.Add(this.execPatchModTextBox, 0, 6);
			this.execPatchContainer.Controls.Add(this.execPatchModButton, 1, 6);
			this.execPatchContainer.Name = "execPatchContainer";
			// 
			// execPatchBottomPanel
			// 
			this.execPatchContainer.SetColumnSpan(this.execPatchBottomPanel, 2);
			this.execPatchBottomPanel.Controls.Add(this.execPatchPrevButton);
			this.execPatchBottomPanel.Controls.Add(this.execPatchStartButton);
			this.execPatchBottomPanel.Controls.Add(this.execPatchHashCheckBox);
			resources.ApplyResources(this.execPatchBottomPanel, "execPatchBottomPanel");
			this.execPatchBottomPanel.Name = "execPatchBottomPanel";
			// 
			// execPatchPrevButton
			// 
			resources.ApplyResources(this.execPatchPrevButton, "execPatchPrevButton");
			this.execPatchPrevButton.Name = "execPatchPrevButton";
			this.execPatchPrevButton.UseVisualStyleBackColor = true;
			this.execPatchPrevButton.Click += new System.EventHandler(this.execPatchPrevButton_Click);
			// 
			// execPatchStartButton
			// 
			resources.ApplyResources(this.execPatchStartButton, "execPatchStartButton");
			this.execPatchStartButton.Name = "execPatchStartButton";
			this.execPatchStartButton.UseVisualStyleBackColor = true;
			this.execPatchStartButton.Click += new System.EventHandler(this.execPatchStartButton_Click);
			// 
			// execPatchHashCheckBox
			// 
			resources.ApplyResources(this.execPatchHashCheckBox, "execPatchHashCheckBox");
			this.execPatchHashCheckBox.Name = "execPatchHashCheckBox";
			this.execPatchHashCheckBox.UseVisualStyleBackColor = true;
			// 
			// execPatchErrorLabel
			// 
			resources.ApplyResources(this.execPatchErrorLabel, "execPatchErrorLabel");
			this.execPatchContainer.SetColumnSpan(this.execPatchErrorLabel, 2);
			this.execPatchErrorLabel.ForeColor = System.Drawing.Color.Red;
			this.execPatchErrorLabel.Name = "execPatchErrorLabel";
			// 
			// execPatchPatchLabel
			// 
			resources.ApplyResources(this.execPatchPatchLabel, "execPatchPatchLabel");
			this.execPatchPatchLabel.Name = "execPatchPatchLabel";
			// 
			// execPatchPatchTextBox
			// 
			resources.ApplyResources(this.execPatchPatchTextBox, "execPatchPatchTextBox");
			this.execPatchPatchTextBox.Name = "execPatchPatchTextBox";
			this.execPatchPatchTextBox.ReadOnly = true;
			this.execPatchPatchTextBox.TabStop = false;
			// 
			// execPatchPatchButton
			// 
			resources.ApplyResources(this.execPatchPatchButton, "execPatchPatchButton");
			this.execPatchPatchButton.Name = "execPatchPatchButton";
			this.execPatchPatchButton.UseVisualStyleBackColor = true;
			this.execPatchPatchButton.Click += new System.EventHandler(this.execPatchPatchButton_Click);
			// 
			// execPatchOrgLabel
			// 
			resources.ApplyResources(this.execPatchOrgLabel, "execPatchOrgLabel");
			this.execPatchContainer.SetColumnSpan(this.execPatchOrgLabel, 2);
			this.execPatchOrgLabel.Name = "execPatchOrgLabel";
			// 
			// execPatchOrgTextBox
			// 
			resources.ApplyResources(this.execPatchOrgTextBox, "execPatchOrgTextBox");
			this.execPatchOrgTextBox.Name = "execPatchOrgTextBox";
			this.execPatchOrgTextBox.ReadOnly = true;
			this.execPatchOrgTextBox.TabStop = false;
			// 
			// execPatchOrgButton
			// 
			resources.ApplyResources(this.execPatchOrgButton, "execPatchOrgButton");
			this.execPatchOrgButton.Name = "execPatchOrgButton";
			this.execPatchOrgButton.UseVisualStyleBackColor = true;
			this.execPatchOrgButton.Click += new System.EventHandler(this.execPatchOrgButton_Click);
			// 
			// execPatchModLabel
			// 
			resources.ApplyResources(this.execPatchModLabel, "execPatchModLabel");
			this.execPatchContainer.SetColumnSpan(this.execPatchModLabel, 2);
			this.execPatchModLabel.Name = "execPatchModLabel";
			// 
			// execPatchModTextBox
			// 
			resources.ApplyResources(this.execPatchModTextBox, "execPatchModTextBox");
			this.execPatchModTextBox.Name = "execPatchModTextBox";
			this.execPatchModTextBox.ReadOnly = true;
			this.execPatchModTextBox.TabStop = false;
			// 
			// execPatchModButton
			// 
			resources.ApplyResources(this.execPatchModButton, "execPatchModButton");
			this.execPatchModButton.Name = "execPatchModButton";
			this.execPatchModButton.UseVisualStyleBackColor = true;
			this.execPatchModButton.Click += new System.EventHandler(this.execPatchModButton_Click);
			// 
			// mainMenuTab
			// 
			this.mainMenuTab.Controls.Add(this.mainMenuContainer);
			resources.ApplyResources(this.mainMenuTab, "mainMenuTab");
			this.mainMenuTab.Name = "mainMenuTab";
			this.mainMenuTab.UseVisualStyleBackColor = true;
			// 
			// mainMenuContainer
			// 
			resources.ApplyResources(this.mainMenuContainer, "mainMenuContainer");
			this.mainMenuContainer.Controls.Add(this.mainMenuContainerIcon, 1, 0);
			this.mainMenuContainer.Controls.Add(this.execPatchButton, 0, 0);
			this.mainMenuContainer.Controls.Add(this.createPatchButton, 0, 1);
			this.mainMenuContainer.Controls.Add(this.showProjectsButton, 0, 2);
			this.mainMenuContainer.Controls.Add(this.publishProjectButton, 0, 3);
			this.mainMenuContainer.Controls.Add(this.editProjectButton, 0, 4);
			this.mainMenuContainer.Controls.Add(this.installFileAssocs, 0, 5);
			this.mainMenuContainer.Name = "mainMenuContainer";
			// 
			// mainMenuContainerIcon
			// 
			resources.ApplyResources(this.mainMenuContainerIcon, "mainMenuContainerIcon");
			this.mainMenuContainerIcon.Name = "mainMenuContainerIcon";
			this.mainMenuContainer.SetRowSpan(this.mainMenuContainerIcon, 5);
			this.mainMenuContainerIcon.TabStop = false;
			// 
			// execPatchButton
			// 
			resources.ApplyResources(this.execPatchButton, "execPatchButton");
			this.execPatchButton.Name = "execPatchButton";
			this.execPatchButton.UseVisualStyleBackColor = true;
			this.execPatchButton.Click += new System.EventHandler(this.execPatchButton_Click);
			// 
			// createPatchButton
			// 
			resources.ApplyResources(this.createPatchButton, "createPatchButton");
			this.createPatchButton.Name = "createPatchButton";
			this.createPatchButton.UseVisualStyleBackColor = true;
			this.createPatchButton.Click += new System.EventHandler(this.createPatchButton_Click);
			// 
			// showProjectsButton
			// 
			resources.ApplyResources(this.showProjectsButton, "showProjectsButton");
			this.showProjectsButton.Name = "showProjectsButton";
			this.showProjectsButton.UseVisualStyleBackColor = true;
			this.showProjectsButton.Click += new System.EventHandler(this.showProjectsButton_Click);
			// 
			// publishProjectButton
			// 
			resources.ApplyResources(this.publishProjectButton, "publishProjectButton");
			this.publishProjectButton.Name = "publishProjectButton";
			this.publishProjectButton.UseVisualStyleBackColor = true;
			this.publishProjectButton.Click += new System.EventHandler(this.publishProjectButton_Click);
			// 
			// editProjectButton
			// 
			resources.ApplyResources(this.editProjectButton, "editProjectButton");
			this.editProjectButton.Name = "editProjectButton";
			this.editProjectButton.UseVisualStyleBackColor = true;
			this.editProjectButton.Click += new System.EventHandler(this.editProjectButton_Click);
			// 
			// installFileAssocs
			// 
			resources.ApplyResources(this.installFileAssocs, "installFileAssocs");
			this.installFileAssocs.Checked = true;
			this.installFileAssocs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mainMenuContainer.SetColumnSpan(this.installFileAssocs, 2);
			this.installFileAssocs.Name = "installFileAssocs";
			this.installFileAssocs.UseVisualStyleBackColor = true;
			// 
			// mainBody
			// 
			this.mainBody.Controls.Add(this.mainMenuTab);
			this.mainBody.Controls.Add(this.execPatchTab);
			this.mainBody.Controls.Add(this.createPatchTab);
			this.mainBody.Controls.Add(this.progressTab);
			resources.ApplyResources(this.mainBody, "mainBody");
			this.mainBody.Name = "mainBody";
			this.mainBody.SelectedIndex = 0;
			this.mainBody.TabStop = false;
			this.mainBody.Selected += new System.Windows.Forms.TabControlEventHandler(this.mainBody_Selected);
			this.mainBody.Deselected += new System.Windows.Forms.TabControlEventHandler(this.mainBody_Deselected);
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = Properties.Settings.Default.MainWindowSize;
			this.Controls.Add(this.mainBody);
			this.Controls.Add(this.banner);
			this.Location = Properties.Settings.Default.MainWindowLocation;
			this.Menu = this.miBar;
			this.Name = "MainForm";
			this.WindowState = Properties.Settings.Default.MainWindowState;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DralaDor_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.banner)).EndInit();
			this.progressTab.ResumeLayout(false);
			this.progressContainer.ResumeLayout(false);
			this.createPatchTab.ResumeLayout(false);
			this.createPatchContainer.ResumeLayout(false);
			this.createPatchContainer.PerformLayout();
			this.createPatchPatchingSystemBox.ResumeLayout(false);
			this.createPatchPatchingSystemBox.PerformLayout();
			this.createPatchBottomPanel.ResumeLayout(false);
			this.execPatchTab.ResumeLayout(false);
			this.execPatchContainer.ResumeLayout(false);
			this.execPatchContainer.PerformLayout();
			this.execPatchBottomPanel.ResumeLayout(false);
			this.execPatchBottomPanel.PerformLayout();
			this.mainMenuTab.ResumeLayout(false);
			this.mainMenuTab.PerformLayout();
			this.mainMenuContainer.ResumeLayout(false);
			this.mainMenuContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainMenuContainerIcon)).EndInit();
			this.mainBody.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.PictureBox banner;
		private System.Windows.Forms.MenuItem fileMi;
		private System.Windows.Forms.MenuItem newMi;
		private System.Windows.Forms.MenuItem quadavoPSMi;
		private System.Windows.Forms.MenuItem upsMi;
		private System.Windows.Forms.MenuItem ipsMi;
		private System.Windows.Forms.MenuItem openMi;
		private System.Windows.Forms.MenuItem miSeparator1;
		private System.Windows.Forms.MenuItem quitMi;
		private System.Windows.Forms.MenuItem optionsMi;
		private System.Windows.Forms.MenuItem toolsMi;
		private System.Windows.Forms.MenuItem automationMi;
		private System.Windows.Forms.MenuItem ftpUploadMi;
		private System.Windows.Forms.MenuItem helpMi;
		private System.Windows.Forms.MenuItem infoMi;
		private System.Windows.Forms.MainMenu miBar;
		private System.Windows.Forms.OpenFileDialog execPatchOrgFileDialog;
		private System.Windows.Forms.OpenFileDialog execPatchPatchFileDialog;
		private System.Windows.Forms.SaveFileDialog execPatchModFileDialog;
		private System.Windows.Forms.SaveFileDialog createPatchPatchFileDialog;
		private System.Windows.Forms.OpenFileDialog createPatchOrgFileDialog;
		private System.Windows.Forms.OpenFileDialog createPatchModFileDialog;
		private System.Windows.Forms.TabPage progressTab;
		private System.Windows.Forms.TableLayoutPanel progressContainer;
		private System.Windows.Forms.ProgressBar progressProgressBar;
		private System.Windows.Forms.TabPage createPatchTab;
		private System.Windows.Forms.TableLayoutPanel createPatchContainer;
		private System.Windows.Forms.GroupBox createPatchPatchingSystemBox;
		private System.Windows.Forms.RadioButton createPatchUPSRadioButton;
		private System.Windows.Forms.RadioButton createPatchIPSRadioButton;
		private System.Windows.Forms.RadioButton createPatchQUADAVORadioButton;
		private System.Windows.Forms.Label createPatchErrorLabel;
		private System.Windows.Forms.Label createPatchPatchLabel;
		private System.Windows.Forms.TextBox createPatchPatchTextBox;
		private System.Windows.Forms.Button createPatchPatchButton;
		private System.Windows.Forms.Label createPatchOrgLabel;
		private System.Windows.Forms.TextBox createPatchOrgTextBox;
		private System.Windows.Forms.Button createPatchOrgButton;
		private System.Windows.Forms.Label createPatchModLabel;
		private System.Windows.Forms.TextBox createPatchModTextBox;
		private System.Windows.Forms.Button createPatchModButton;
		private System.Windows.Forms.Panel createPatchBottomPanel;
		private System.Windows.Forms.Button createPatchPrevButton;
		private System.Windows.Forms.Button createPatchStartButton;
		private System.Windows.Forms.TabPage execPatchTab;
		private System.Windows.Forms.TableLayoutPanel execPatchContainer;
		private System.Windows.Forms.Label execPatchErrorLabel;
		private System.Windows.Forms.Label execPatchPatchLabel;
		private System.Windows.Forms.TextBox execPatchPatchTextBox;
		private System.Windows.Forms.Button execPatchPatchButton;
		private System.Windows.Forms.Label execPatchOrgLabel;
		private System.Windows.Forms.TextBox execPatchOrgTextBox;
		private System.Windows.Forms.Button execPatchOrgButton;
		private System.Windows.Forms.Label execPatchModLabel;
		private System.Windows.Forms.TextBox execPatchModTextBox;
		private System.Windows.Forms.Button execPatchModButton;
		private System.Windows.Forms.TabPage mainMenuTab;
		private System.Windows.Forms.TableLayoutPanel mainMenuContainer;
		private System.Windows.Forms.PictureBox mainMenuContainerIcon;
		private System.Windows.Forms.Button execPatchButton;
		private System.Windows.Forms.Button createPatchButton;
		private System.Windows.Forms.Button showProjectsButton;
		private System.Windows.Forms.Button publishProjectButton;
		private System.Windows.Forms.Button editProjectButton;
		private System.Windows.Forms.CheckBox installFileAssocs;
		private System.Windows.Forms.TabControl mainBody;
		private System.Windows.Forms.Panel execPatchBottomPanel;
		private System.Windows.Forms.CheckBox execPatchHashCheckBox;
		private System.Windows.Forms.Button execPatchPrevButton;
		private System.Windows.Forms.Button execPatchStartButton;
	}
}
