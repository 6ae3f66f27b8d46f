/*
 * Lists projects by name and shows the selected one's author, description, banner and versions.
 * The form's shared banner switches to the project's own image and is restored on leaving.
 * Download runs a ProjectDownloader for the chosen project and version. A website opens in the
 * browser, a zip lets the user pick a file, and a file that verifies as a patch goes into the
 * apply-patch tab. Any other file is shown in Explorer, and ShowProjectEditTab reuses this tab
 * with its own download action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using DralaDor.ProjectSystem;
using DralaDor.PatchingSystem;

namespace DralaDor.Forms
{
    public partial class MainForm
    {
		protected class ShowProjectTab : TabPage
		{
			#region Fields
			protected MainForm parent;
			protected Project[] projects;
			private IContainer components = null;

			private TableLayoutPanel container;
			private Panel versionPanel;
			private Label versionDescriptionLabel;
			protected ComboBox versionComboBox;
			private RichTextBox descriptionTextBox;
			protected ListBox projectList;
			private LinkLabel titleLabel;
			private Panel authorPanel;
			private LinkLabel authorLabel;
			private Label authorTitleLabel;
			private Label descriptionLabel;
			protected Panel bottomPanel;
			protected Button downloadButton;
			private Button prevButton;
			#endregion
			#region Constructors
			/// <summary>
			/// Wraps a single project, as the editor's preview does.
			/// </summary>
			internal ShowProjectTab(MainForm parent, Project project) : this(parent, new Project[] { project })
			{
			}
			/// <summary>
			/// Supplies the invalid-link message strings.
			/// </summary>
			ResourceManager resources = new ResourceManager("DralaDor.Forms.MainFormStrings", typeof(MainForm).Assembly);
			internal ShowProjectTab(MainForm parent, Project[] projects)
			{
				InitializeComponent();
				this.parent = parent;
				if(projects != null)
				if (projects.Length != 0)
				{
					// A sorted copy. List positions are used as indexes into this array.
					this.projects = projects.OrderBy(project => project.Name).ToArray();
					projectList.Items.Clear();
					foreach (Project project in this.projects)
					{
						if (project != null)
							projectList.Items.Add(project.Name);
					}
					// Selecting the first entry raises projectList_SelectedIndexChanged, which
					// fills in the details.
					projectList.SelectedIndex = 0;
				}
			}
			#endregion
			#region Event Handlers
			private void ShowProjectTab_Enter(object sender, EventArgs e)
			{
				parent.AcceptButton = downloadButton;
				parent.CancelButton = prevButton;
			}
			private void projectList_SelectedIndexChanged(object sender, EventArgs e)
			{
				if ((sender as ListBox).SelectedIndex >= 0)
				{
					Project project = projects[(sender as ListBox).SelectedIndex];
					
					authorLabel.Text = project.Author;
					descriptionTextBox.Rtf = "";
					// Plain-text descriptions make Rtf throw, so they are shown as plain text.
					try
					{
						descriptionTextBox.Rtf = project.Description;
					}
					catch
					{
						descriptionTextBox.Text = project.Description;
					}
					titleLabel.Text = project.Name;
					// A project banner is loaded from its location into the form's banner. Without
					// one, the built-in image from MainForm's resources is put back.
					if (!string.IsNullOrEmpty(project.Banner))
					{
						parent.banner.Image = null;
						parent.banner.SizeMode = PictureBoxSizeMode.CenterImage;
						parent.banner.ImageLocation = project.Banner;
					}
					else
					{
						ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
						parent.banner.Image = (Image)(resources.GetObject("banner.Image"));
						parent.banner.SizeMode = PictureBoxSizeMode.Normal;
					}
					
					versionDescriptionLabel.Text = "";
					versionComboBox.Items.Clear();
					if (project.Versions.Length != 0)
					{
						foreach (ProjectSystem.Version version in project.Versions)
						{
							versionComboBox.Items.Add(version.VersionNumber.ToString());
						}
						// Selecting the first version raises VersionComboBox_SelectedIndexChanged,
						// which shows its description.
						versionComboBox.SelectedIndex = 0;
					}
				}
			}

			protected virtual void downloadButton_Click(object sender, EventArgs e)
			{
				// Both a project and a version must be selected. Otherwise the click does nothing.
				if (projectList.SelectedIndex >= 0 && versionComboBox.SelectedIndex >= 0)
				{
					parent.mainBody.TabPages.Remove(this);

					parent.ChangeMainTab(parent.progressTab);
					ProjectDownloader downloader = new ProjectDownloader(projects[projectList.SelectedIndex], projects[projectList.SelectedIndex].Versions[versionComboBox.SelectedIndex]);
					downloader.DownloadFinished += downloadFinished;
					downloader.Finished += downloaderFinished;
					downloader.DownloadFailed += parent.noInternetConnection;
					downloader.Start();
				}
			}
			private void prevButton_Click(object sender, EventArgs e)
			{
				onPrevButtonPressed();
			}

			private void titleLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
			{
				if (projectList.SelectedIndex >= 0)
					linkClicked(projects[projectList.SelectedIndex].Website);
			}
			private void authorLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
			{
				if (projectList.SelectedIndex >= 0)
					linkClicked(projects[projectList.SelectedIndex].AuthorWebsite);
			}
			/// <summary>
			/// Opens only links tryGetBrowsableLink accepts. A rejected link, or an exception from
			/// Process.Start, falls through to the invalid-link message naming the link.
			/// </summary>
			private void linkClicked (string Link)
			{
				try
				{
					//Open link with default browser
					Uri uri;
					if (tryGetBrowsableLink(Link, out uri))
					{
						Process.Start(uri.AbsoluteUri);
						return;
					}
				}
				catch
				{
				}
				MessageBox.Show(string.Format(resources.GetString("showProject_LinkClicked_InvalidLink_Text"), Link), resources.GetString("showProject_LinkClicked_InvalidLink_Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			private void VersionComboBox_SelectedIndexChanged(object sender, EventArgs e)
			{
				versionDescriptionLabel.Text = projects[projectList.SelectedIndex].Versions[(sender as ComboBox).SelectedIndex].Description;
			}
			private void descriptionTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
			{
				linkClicked(e.LinkText);
			}
			
			private void downloadFinished(object sender, ProjectDownloaderDownloadFinishedEventArgs e)
			{
				// Saves under Constants.DownloadPath, in a folder named after the project, as the
				// version number plus the original extension. Version 1.2.0 of project X as a .zip
				// becomes DownloadPath/X/1.2.0.zip.
				e.DownloadPath = Path.Combine(Constants.DownloadPath, e.Project.Name, e.Version.VersionNumber.ToString() + Path.GetExtension(e.DownloadPath));
			}
			#endregion
			#region Delegates and Events
			protected void onPrevButtonPressed()
			{
				// Restores the form banner and removes the tab before raising PrevButtonPressed.
				resetBanner();
				parent.mainBody.TabPages.Remove(this);
				if (PrevButtonPressed != null)
					PrevButtonPressed(this, EventArgs.Empty);
			}
			public event EventHandler PrevButtonPressed;
			#endregion
			private void downloaderFinished(object sender, ProjectDownloaderFinishedEventArgs e)
			{
				SafeInvoker.InvokeIfRequired(this, () =>
				{
					// A file picked from a zip comes back here with the tab still shown.
					if (!parent.mainBody.TabPages.Contains(this))
						parent.mainBody.TabPages.Add(this);
					parent.mainBody.SelectTab(this);
					// Open websites in the browser, let the user pick a file from zip archives, else handle the file
					if (e.Download is ProjectDownloader.Website)
						linkClicked((e.Download as ProjectDownloader.Website).Url);
					else if (e.Download is ProjectDownloader.ZipDownload)
					{
						// ShowDialog blocks. zipDialog_FormClosed runs before Dispose and feeds a
						// picked file back through this method as a FileDownload.
						ZipDownloadDialog zipDownloadDialog = new ZipDownloadDialog((e.Download as ProjectDownloader.ZipDownload).FileEntries);
						zipDownloadDialog.FormClosed += zipDialog_FormClosed;
						zipDownloadDialog.ShowDialog();
						zipDownloadDialog.Dispose();
					}
					else if (e.Download is ProjectDownloader.FileDownload)
					{
						FileInfo fileDownload = (e.Download as ProjectDownloader.FileDownload).File;

						// A file counts as a patch when VerifyPatchFile returns a format other
						// than Null. Its path is then filled in and the apply-patch tab shown.
						if (PatchingSystem.Utilities.VerifyPatchFile(fileDownload.FullName) != PatchingSystem.Constants.PatchingSystem.Null)
						{
							parent.execPatchPatchTextBox.Text = fileDownload.FullName;
							resetBanner();
							parent.mainBody.TabPages.Remove(this);
							parent.ChangeMainTab(parent.execPatchTab);
						}
						else
						{
							// Any other file is shown selected in Explorer.
							Process.Start("explorer", "/select," + fileDownload.FullName);
						}
					}
				});
			}
			private void resetBanner()
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
				parent.banner.Image = (Image)(resources.GetObject("banner.Image"));
				parent.banner.SizeMode = PictureBoxSizeMode.Normal;
			}
			private void zipDialog_FormClosed(object sender, FormClosedEventArgs e)
			{
				// If no file was picked, nothing more happens and the tab stays shown.
				if ((sender as ZipDownloadDialog).SelectedFile != null)
					downloaderFinished(sender, new ProjectDownloaderFinishedEventArgs(new ProjectDownloader.FileDownload() { File = (sender as ZipDownloadDialog).SelectedFile }));
			}
			#region Designer
			protected override void Dispose(bool disposing)
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}
			private void InitializeComponent()
			{
				components = new Container();
				container = new TableLayoutPanel();
				versionPanel = new Panel();
				versionDescriptionLabel = new Label();
				versionComboBox = new ComboBox();
				projectList = new ListBox();
				titleLabel = new LinkLabel();
				authorPanel = new Panel();
				authorLabel = new LinkLabel();
				authorTitleLabel = new Label();
				descriptionLabel = new Label();
				bottomPanel = new Panel();
				downloadButton = new Button();
				descriptionTextBox = new RichTextBox();
				prevButton = new Button();
				SuspendLayout();
				container.SuspendLayout();
				versionPanel.SuspendLayout();
				authorPanel.SuspendLayout();
				bottomPanel.SuspendLayout();
				// 
				// container
				// 
				container.ColumnCount = 2;
				container.ColumnStyles.Add(new ColumnStyle());
				container.ColumnStyles.Add(new ColumnStyle());
				container.Controls.Add(versionPanel, 1, 4);
				container.Controls.Add(projectList, 0, 0);
				container.Controls.Add(titleLabel, 1, 0);
				container.Controls.Add(authorPanel, 1, 1);
				container.Controls.Add(descriptionLabel, 1, 2);
				container.Controls.Add(bottomPanel, 0, 5);
				container.Controls.Add(descriptionTextBox, 1, 3);
				container.Dock = DockStyle.Fill;
				container.Location = new Point(0, 0);
				container.Name = "container";
				container.RowCount = 6;
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
				container.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.Size = new Size(572, 286);
				container.TabIndex = 0;
				// 
				// versionPanel
				// 
				versionPanel.Controls.Add(versionDescriptionLabel);
				versionPanel.Controls.Add(versionComboBox);
				versionPanel.Dock = DockStyle.Fill;
				versionPanel.Location = new Point(169, 231);
				versionPanel.Name = "versionPanel";
				versionPanel.Size = new Size(400, 27);
				versionPanel.TabIndex = 4;
				// 
				// versionDescriptionLabel
				// 
				versionDescriptionLabel.AutoSize = true;
				versionDescriptionLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
				versionDescriptionLabel.ForeColor = Color.Red;
				versionDescriptionLabel.ImeMode = ImeMode.NoControl;
				versionDescriptionLabel.Location = new Point(3, 6);
				versionDescriptionLabel.Name = "versionDescriptionLabel";
				versionDescriptionLabel.Size = new Size(0, 13);
				versionDescriptionLabel.TabIndex = 2;
				// 
				// versionComboBox
				// 
				versionComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				versionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				versionComboBox.FormattingEnabled = true;
				versionComboBox.Location = new Point(236, 3);
				versionComboBox.Name = "versionComboBox";
				versionComboBox.Size = new Size(121, 21);
				versionComboBox.SelectedIndexChanged += VersionComboBox_SelectedIndexChanged;
				versionComboBox.TabIndex = 1;
				// 
				// descriptionTextBox
				// 
				descriptionTextBox.BackColor = SystemColors.Control;
				descriptionTextBox.BorderStyle = BorderStyle.None;
				descriptionTextBox.Cursor = Cursors.Default;
				descriptionTextBox.Dock = DockStyle.Fill;
				descriptionTextBox.Location = new Point(186, 61);
				descriptionTextBox.Margin = new Padding(20, 3, 3, 3);
				descriptionTextBox.Name = "descriptionTextBox";
				descriptionTextBox.ReadOnly = true;
				descriptionTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
				descriptionTextBox.Size = new Size(383, 164);
				descriptionTextBox.TabIndex = 16;
				descriptionTextBox.Text = "";
				descriptionTextBox.LinkClicked += descriptionTextBox_LinkClicked;
				// 
				// projectList
				// 
				projectList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				projectList.FormattingEnabled = true;
				projectList.Location = new Point(0, 0);
				projectList.Margin = new Padding(0);
				projectList.Name = "projectList";
				container.SetRowSpan(projectList, 5);
				projectList.Size = new Size(166, 251);
				projectList.TabIndex = 0;
				projectList.SelectedIndexChanged += projectList_SelectedIndexChanged;
				// 
				// titleLabel
				// 
				titleLabel.AutoSize = true;
				titleLabel.Dock = DockStyle.Fill;
				titleLabel.Font = new Font("Microsoft Sans Serif", 15F);
				titleLabel.ImeMode = ImeMode.NoControl;
				titleLabel.Location = new Point(169, 0);
				titleLabel.Name = "titleLabel";
				titleLabel.Size = new Size(400, 25);
				titleLabel.TabIndex = 12;
				titleLabel.TextAlign = ContentAlignment.TopCenter;
				titleLabel.LinkClicked += titleLabel_LinkClicked;
				// 
				// authorPanel
				// 
				authorPanel.Controls.Add(authorLabel);
				authorPanel.Controls.Add(authorTitleLabel);
				authorPanel.Dock = DockStyle.Fill;
				authorPanel.Location = new Point(166, 25);
				authorPanel.Margin = new Padding(0);
				authorPanel.Name = "authorPanel";
				authorPanel.Size = new Size(406, 13);
				authorPanel.TabIndex = 11;
				// 
				// authorLabel
				// 
				authorLabel.AutoSize = true;
				authorLabel.ImeMode = ImeMode.NoControl;
				authorLabel.Location = new Point(44, 0);
				authorLabel.Name = "authorLabel";
				authorLabel.Size = new Size(0, 13);
				authorLabel.TabIndex = 2;
				authorLabel.LinkClicked += authorLabel_LinkClicked;
				// 
				// authorTitleLabel
				// 
				authorTitleLabel.AutoSize = true;
				authorTitleLabel.ImeMode = ImeMode.NoControl;
				authorTitleLabel.Location = new Point(3, 0);
				authorTitleLabel.Name = "authorTitleLabel";
				authorTitleLabel.Size = new Size(35, 13);
				authorTitleLabel.TabIndex = 0;
				authorTitleLabel.Text = MainFormTabs.ShowProjectTab.authorTitleLabel;
				// 
				// descriptionLabel
				// 
				descriptionLabel.AutoSize = true;
				descriptionLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
				descriptionLabel.ImeMode = ImeMode.NoControl;
				descriptionLabel.Location = new Point(169, 38);
				descriptionLabel.Name = "descriptionLabel";
				descriptionLabel.Size = new Size(99, 15);
				descriptionLabel.TabIndex = 15;
				descriptionLabel.Text = MainFormTabs.ShowProjectTab.descriptionLabel;
				// 
				// bottomPanel
				// 
				bottomPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				bottomPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				container.SetColumnSpan(bottomPanel, 2);
				bottomPanel.Controls.Add(downloadButton);
				bottomPanel.Controls.Add(prevButton);
				bottomPanel.Location = new Point(0, 261);
				bottomPanel.Margin = new Padding(0);
				bottomPanel.Name = "bottomPanel";
				bottomPanel.Size = new Size(572, 25);
				bottomPanel.TabIndex = 10;
				// 
				// downloadButton
				// 
				downloadButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				downloadButton.ImeMode = ImeMode.NoControl;
				downloadButton.Location = new Point(438, 0);
				downloadButton.Name = "downloadButton";
				downloadButton.Size = new Size(82, 24);
				downloadButton.TabIndex = 3;
				downloadButton.Text = MainFormTabs.ShowProjectTab.downloadButton;
				downloadButton.UseVisualStyleBackColor = true;
				downloadButton.Click += downloadButton_Click;
				// 
				// prevButton
				// 
				prevButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				prevButton.ImeMode = ImeMode.NoControl;
				prevButton.Location = new Point(357, 0);
				prevButton.Name = "prevButton";
				prevButton.Size = new Size(75, 24);
				prevButton.TabIndex = 2;
				prevButton.Text = MainFormTabs.ShowProjectTab.prevButton;
				prevButton.UseVisualStyleBackColor = true;
				prevButton.Click += prevButton_Click;
				// 
				// ShowProjectTab
				// 
				Controls.Add(container);
				Location = new Point(4, 22);
				Name = "ProjectTab";
				Size = new Size(572, 286);
				TabIndex = 8;
				Text = MainFormTabs.ShowProjectTab.Text;
				UseVisualStyleBackColor = true;
				Enter += ShowProjectTab_Enter;
				ResumeLayout(false);
				container.ResumeLayout(false);
				container.PerformLayout();
				versionPanel.ResumeLayout(false);
				versionPanel.PerformLayout();
				authorPanel.ResumeLayout(false);
				authorPanel.PerformLayout();
				bottomPanel.ResumeLayout(false);
				bottomPanel.PerformLayout();
			}
			#endregion
		}
    }
}
