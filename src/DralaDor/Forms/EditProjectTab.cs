/*
 * Edits one Project in a tab. The constructor copies the project's fields into the controls, and
 * saveProject writes them back before a ProjectUpdater sends the project. The version combo box
 * and the three numeric boxes edit the project's Versions array in place. currentComboBoxIndex
 * records which version the boxes show, so changing the selection stores the boxes into that
 * version before loading the next. Remove, preview, back and OK each take this tab out of
 * mainBody, and the opener reacts through ProjectChanged, PrevButtonPressed and ConnectionFailed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using DralaDor.ProjectSystem;
using Version = DralaDor.ProjectSystem.Version;

namespace DralaDor.Forms
{
	public partial class MainForm
	{
		internal class EditProjectTab : TabPage
		{
			#region Fields
			/// <summary>
			/// The owning form, used to swap tabs in mainBody and to reach userSession and
			/// progressTab.
			/// </summary>
			protected MainForm parent;
			/// <summary>
			/// The edited project itself, not a copy. Every handler writes straight into it and its
			/// Versions array.
			/// </summary>
			protected Project project;
			/// <summary>
			/// Index of the version whose link, description and numbers the boxes show, or -1 when
			/// they belong to none. It starts at 0.
			/// </summary>
			int currentComboBoxIndex;
			ResourceManager resources = new ResourceManager("DralaDor.Forms.MainFormTabs.EditProjectTab", typeof(MainForm).Assembly);
			private IContainer components = null;

			private TableLayoutPanel container;
			private Label titleLabel;
			private TextBox titleTextBox;
			private Label projectLinkLabel;
			private TextBox projectLinkTextBox;
			private Label authorTitleLabel;
			private Label authorLinkTitleLabel;
			private Label authorLinkLabel;
			private Label bannerLabel;
			private TextBox bannerTextBox;
			private Label descriptionLabel;
			private Panel versionContainer;
			private Label versionLinkLabel;
			private TextBox versionLinkTextBox;
			private Label versionLabel;
			private ComboBox versionComboBox;
			private Button removeVersionButton;
			private Label newVersionLabel;
			private NumericTextBox majorTextBox;
			private Label versionSeparator1;
			private NumericTextBox minorTextBox;
			private Label versionSeparator2;
			private NumericTextBox buildTextBox;
			private Button addVersionButton;
			private Label versionDescriptionLabel;
			private TextBox versionDescriptionTextBox;
			private RichTextBox descriptionTextBox;
			private Panel bottomPanel;
			private Button deleteButton;
			private Button prevButton;
			private Button previewButton;
			private Button okButton;
			private Label authorLabel;
			#endregion
			#region Events
			/// <summary>
			/// Each event is raised after the tab has left mainBody, so subscribers only need to
			/// show the next tab.
			/// </summary>
			public event EventHandler PrevButtonPressed;
			public event EventHandler ProjectChanged;
			public event EventHandler ConnectionFailed;
			#endregion
			#region Constructors
			internal EditProjectTab(MainForm parent, Project project)
			{
				this.parent = parent;
				this.project = project;
				InitializeComponent();

				// Display current project
				titleTextBox.Text = project.Name;
				projectLinkTextBox.Text = project.Website;
				authorLabel.Text = project.Author;
				authorLinkLabel.Text = project.AuthorWebsite;
				bannerTextBox.Text = project.Banner;
				try
				{
					// Descriptions may be plain text, and setting Rtf to text that is not RTF
					// throws, so such text is shown as plain text instead.
					descriptionTextBox.Rtf = project.Description;
				}
				catch
				{
					descriptionTextBox.Text = project.Description;
				}
				// A null Versions becomes an empty array, so the Length checks and list copies
				// below work.
				if (project.Versions == null) project.Versions = new Version[0];
				loadVersions();
			}
			#endregion
			#region Methods
			/// <summary>
			/// Rebuilds the combo box from project.Versions and selects the first entry, which
			/// raises versionComboBox_SelectedIndexChanged to fill the boxes. With no versions
			/// nothing is selected and the boxes keep their text.
			/// </summary>
			void loadVersions()
			{
				versionComboBox.Items.Clear();
				if (project.Versions.Length != 0)
				{
					foreach (Version version in project.Versions)
						versionComboBox.Items.Add(version.VersionNumber);
					versionComboBox.SelectedIndex = 0;
				}
			}
			/// <summary>
			/// Copies the controls back into project, storing the description as RTF. Only the
			/// selected version takes the boxes' values. Other versions were stored when the
			/// selection moved away from them.
			/// </summary>
			protected void saveProject()
			{
				project.Name = titleTextBox.Text;
				project.Website = projectLinkTextBox.Text;
				project.Description = descriptionTextBox.Rtf;
				project.Banner = bannerTextBox.Text;

				if (versionComboBox.SelectedIndex >= 0)
				{
					// The boxes give Major.Minor.Build, so boxes 1, 2 and 0 give version 1.2.0.
					project.Versions[versionComboBox.SelectedIndex].VersionNumber = new System.Version(
						majorTextBox.Value,
						minorTextBox.Value,
						buildTextBox.Value);

					project.Versions[versionComboBox.SelectedIndex].Description = versionDescriptionTextBox.Text;
					project.Versions[versionComboBox.SelectedIndex].Link = versionLinkTextBox.Text;
				}
			}
			protected override void Dispose(bool disposing)
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}
			#endregion
			#region Event Handlers
			/// <summary>
			/// Runs on each text change in the three number boxes. It writes the changed part into
			/// the selected version and relabels its combo entry at once. An empty box is skipped,
			/// so clearing a box to retype it leaves the old number in the version.
			/// </summary>
			private void versionNameChanged(object sender, EventArgs e)
			{
				if (versionComboBox.SelectedIndex >= 0 && (sender as TextBox).Text != "")
				{
					var version = project.Versions[versionComboBox.SelectedIndex];

					if (sender == majorTextBox) version.Major = majorTextBox.Value;
					else if (sender == minorTextBox) version.Minor = minorTextBox.Value;
					else version.Build = (sender as NumericTextBox).Value;

					versionComboBox.Items[versionComboBox.SelectedIndex] = version.VersionNumber.ToString();
				}
			}
			/// <summary>
			/// First stores the boxes into the version shown so far (currentComboBoxIndex), then
			/// loads the newly selected one. The bounds check skips storing when that index is -1
			/// or past the end of a list that has shrunk.
			/// </summary>
			private void versionComboBox_SelectedIndexChanged(object sender, EventArgs e)
			{
				ComboBox versionComboBox = sender as ComboBox;
				if (currentComboBoxIndex >= 0 && versionComboBox.SelectedIndex != currentComboBoxIndex && currentComboBoxIndex < project.Versions.Length)
				{
					Version version = project.Versions[currentComboBoxIndex];
					version.Link = versionLinkTextBox.Text;
					version.Description = versionDescriptionTextBox.Text;
					version.VersionNumber = new System.Version(
						majorTextBox.Value,
						minorTextBox.Value,
						buildTextBox.Value);

					versionComboBox.Items[currentComboBoxIndex] = version.VersionNumber.ToString();
				}

				// The index is recorded before the boxes are filled. The Text assignments below
				// raise versionNameChanged, which writes the values into the newly selected
				// version.
				currentComboBoxIndex = versionComboBox.SelectedIndex;
				if (currentComboBoxIndex >= 0)
				{
					Version version = project.Versions[currentComboBoxIndex];
					versionLinkTextBox.Text = version.Link;
					versionDescriptionTextBox.Text = version.Description;
					majorTextBox.Text = version.Major.ToString();
					minorTextBox.Text = version.Minor.ToString();
					buildTextBox.Text = version.Build.ToString();
				}
			}

			/// <summary>
			/// Appends a version, then reloads, which selects the first entry again. An existing
			/// list gets a new 1.0.0. An empty list gets the typed numbers, so boxes 2, 3 and 0
			/// give 2.3.0.
			/// </summary>
			private void addVersionButton_Click(object sender, EventArgs e)
			{
				versionComboBox.SelectedIndex = -1; // stores the shown values in the selected version
				List<Version> versions = new List<Version>(project.Versions);
				if (versions.Count > 0)
					versions.Add(new Version() { Major = 1, Minor = 0, Build = 0 });
				else
					versions.Add(new Version() { Major = majorTextBox.Value, Minor = minorTextBox.Value, Build = buildTextBox.Value });
				// Versions is an array, so adding means copying to a list and back.
				project.Versions = versions.ToArray();
				loadVersions();
			}
			/// <summary>
			/// Removes the version at the combo box's selected index. That index lines up with
			/// Versions because loadVersions adds one item per version in order.
			/// </summary>
			private void editProjectRemoveVersionButton_Click(object sender, EventArgs e)
			{
				if (project.Versions.Length != 0)
				{
					List<Version> versions = new List<Version>(project.Versions);
					versions.RemoveAt(versionComboBox.SelectedIndex);
					project.Versions = versions.ToArray();
					// The shown values belong to the removed version: no other version takes them.
					currentComboBoxIndex = -1;
					loadVersions();
				}
			}
			/// <summary>
			/// After a Yes, the tab is removed, the progress tab is shown, and a ProjectRemover
			/// deletes the project using the logged-in session. AddProjectTab overrides this to
			/// only go back.
			/// </summary>
			protected virtual void editProjectRemoveButton_Click(object sender, EventArgs e)
			{
				DialogResult result = MessageBox.Show(resources.GetString("deleteMessage"), resources.GetString("deleteTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				if (result == DialogResult.Yes)
				{
					parent.mainBody.TabPages.Remove(this);
					parent.ChangeMainTab(parent.progressTab);
					ProjectRemover remover = new ProjectRemover(project, parent.userSession);
					remover.ProjectRemoverFinished += ProjectRemoverFinished;
					remover.ConnectionFailed += ProjectEditor_ConnectionFailed;
					remover.Start();
				}
			}
			/// <summary>
			/// A finished removal is reported as ProjectChanged, so the opener reloads its list.
			/// </summary>
			private void ProjectRemoverFinished(object sender, ProjectUpdaterFinishedEventArgs e)
			{
				onProjectChanged();
			}
			protected void editProjectPrevButton_Click(object sender, EventArgs e)
			{
				parent.mainBody.TabPages.Remove(this);
				onPrevButtonPressed();
			}
			/// <summary>
			/// Saves the edits into project first so the preview shows them. The tab is then
			/// swapped for a ShowProjectTab of this one project, whose Back re-adds this same tab
			/// instance with its edits.
			/// </summary>
			private void editProjectPreviewButton_Click(object sender, EventArgs e)
			{
				saveProject();

				parent.mainBody.TabPages.Remove(this);
				ShowProjectTab projectTab = new ShowProjectTab(parent, project);
				projectTab.PrevButtonPressed += ShowProjectTab_PrevButtonPressed;

				parent.mainBody.TabPages.Add(projectTab);
				parent.ChangeMainTab(projectTab);
			}
			private void ShowProjectTab_PrevButtonPressed(object sender, EventArgs e)
			{
				parent.mainBody.TabPages.Add(this);
				parent.ChangeMainTab(this);
			}
			protected virtual void okButton_Click(object sender, EventArgs e)
			{
				// Edits are written into project before the ProjectUpdater is created and started.
				saveProject();
				parent.ChangeMainTab(parent.progressTab);
				parent.mainBody.TabPages.Remove(this);
				ProjectUpdater projectUpdater = new ProjectUpdater(project, parent.userSession);
				projectUpdater.ProjectUpdaterFinished += ProjectUpdater_ProjectUpdaterFinished;
				projectUpdater.ConnectionFailed += ProjectEditor_ConnectionFailed;
				projectUpdater.Start();
			}
			protected void ProjectUpdater_ProjectUpdaterFinished(object sender, ProjectUpdaterFinishedEventArgs e)
			{
				onProjectChanged();
			}
			/// <summary>
			/// Handles connection failures from the remover, creator or updater. Retry starts the
			/// sender, cast to ProjectEditor, again. Cancel removes this tab and raises
			/// ConnectionFailed. result is set inside the invoked lambda and read after the call.
			/// </summary>
			protected void ProjectEditor_ConnectionFailed(object sender, EventArgs e)
			{
				DialogResult result = DialogResult.None;
				SafeInvoker.InvokeIfRequired(parent, () => result = MessageBox.Show(parent, parent.resources.GetString("noInternetConnectionMessage"), parent.resources.GetString("noInternetConnectionTitle"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error));
				if (result == DialogResult.Retry)
					(sender as ProjectEditor).Start();
				else
					SafeInvoker.InvokeIfRequired(parent, () =>
					{
						parent.mainBody.TabPages.Remove(this);
						onConnectionFailed();
					});
			}
			private void onConnectionFailed()
			{
				if (ConnectionFailed != null)
					ConnectionFailed(this, EventArgs.Empty);
			}
			private void onPrevButtonPressed()
			{
				if (PrevButtonPressed != null)
					PrevButtonPressed(this, EventArgs.Empty);
			}
			private void onProjectChanged()
			{
				if (ProjectChanged != null)
					ProjectChanged(this, EventArgs.Empty);
			}

			private void descriptionTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
			{
				Uri uri;
				// Only absolute http, https, ftp or mailto links in the description are opened.
				// Any other link is ignored.
				if (tryGetBrowsableLink(e.LinkText, out uri))
					Process.Start(uri.AbsoluteUri);
			}
			#endregion
			#region Designer
			/// <summary>
			/// Lays out an 11-row table: fields in rows 0 to 4, the label and stretching
			/// description in rows 5 and 6, the version panel spanning rows 7 and 8, and the
			/// buttons in row 10.
			/// </summary>
			private void InitializeComponent()
			{
				components = new Container();
				container = new TableLayoutPanel();
				bottomPanel = new Panel();
				deleteButton = new Button();
				prevButton = new Button();
				previewButton = new Button();
				okButton = new Button();
				titleLabel = new Label();
				titleTextBox = new TextBox();
				projectLinkLabel = new Label();
				projectLinkTextBox = new TextBox();
				authorTitleLabel = new Label();
				authorLabel = new Label();
				authorLinkTitleLabel = new Label();
				authorLinkLabel = new Label();
				bannerLabel = new Label();
				bannerTextBox = new TextBox();
				versionContainer = new Panel();
				versionLinkLabel = new Label();
				versionLinkTextBox = new TextBox();
				versionLabel = new Label();
				versionComboBox = new ComboBox();
				removeVersionButton = new Button();
				newVersionLabel = new Label();
				majorTextBox = new NumericTextBox();
				versionSeparator1 = new Label();
				minorTextBox = new NumericTextBox();
				versionSeparator2 = new Label();
				buildTextBox = new NumericTextBox();
				addVersionButton = new Button();
				versionDescriptionLabel = new Label();
				versionDescriptionTextBox = new TextBox();
				descriptionTextBox = new RichTextBox();
				descriptionLabel = new Label();
				SuspendLayout();
				container.SuspendLayout();
				bottomPanel.SuspendLayout();
				versionContainer.SuspendLayout();
				// 
				// EditProjectTab
				// 
				Controls.Add(container);
				Location = new Point(4, 22);
				Name = "EditProjectTab";
				Size = new Size(700, 426);
				TabIndex = 12;
				Text = MainFormTabs.EditProjectTab.Text;
				UseVisualStyleBackColor = true;
				// 
				// container
				// 
				container.AutoSize = true;
				container.ColumnCount = 2;
				container.ColumnStyles.Add(new ColumnStyle());
				container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
				container.Controls.Add(bottomPanel, 0, 10);
				container.Controls.Add(titleLabel, 0, 0);
				container.Controls.Add(titleTextBox, 1, 0);
				container.Controls.Add(projectLinkLabel, 0, 1);
				container.Controls.Add(projectLinkTextBox, 1, 1);
				container.Controls.Add(authorTitleLabel, 0, 2);
				container.Controls.Add(authorLabel, 1, 2);
				container.Controls.Add(authorLinkTitleLabel, 0, 3);
				container.Controls.Add(authorLinkLabel, 1, 3);
				container.Controls.Add(bannerLabel, 0, 4);
				container.Controls.Add(bannerTextBox, 1, 4);
				container.Controls.Add(versionContainer, 1, 7);
				container.Controls.Add(versionDescriptionLabel, 0, 7);
				container.Controls.Add(versionDescriptionTextBox, 0, 8);
				container.Controls.Add(descriptionTextBox, 0, 6);
				container.Controls.Add(descriptionLabel, 0, 5);
				container.Dock = DockStyle.Fill;
				container.Location = new Point(0, 0);
				container.Name = "container";
				container.RowCount = 11;
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.Size = new Size(700, 426);
				container.TabIndex = 0;
				// 
				// bottomPanel
				// 
				container.SetColumnSpan(bottomPanel, 2);
				bottomPanel.Controls.Add(deleteButton);
				bottomPanel.Controls.Add(prevButton);
				bottomPanel.Controls.Add(previewButton);
				bottomPanel.Controls.Add(okButton);
				bottomPanel.Dock = DockStyle.Fill;
				bottomPanel.Location = new Point(3, 400);
				bottomPanel.Name = "bottomPanel";
				bottomPanel.Size = new Size(694, 23);
				bottomPanel.TabIndex = 24;
				// 
				// deleteButton
				// 
				deleteButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
				deleteButton.ImeMode = ImeMode.NoControl;
				deleteButton.Location = new Point(334, 0);
				deleteButton.Name = "deleteButton";
				deleteButton.Size = new Size(112, 23);
				deleteButton.TabIndex = 20;
				deleteButton.Text = MainFormTabs.EditProjectTab.removeButton;
				deleteButton.UseVisualStyleBackColor = true;
				deleteButton.Click += editProjectRemoveButton_Click;
				// 
				// prevButton
				// 
				prevButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
				prevButton.ImeMode = ImeMode.NoControl;
				prevButton.Location = new Point(533, 0);
				prevButton.Name = "prevButton";
				prevButton.Size = new Size(75, 23);
				prevButton.TabIndex = 17;
				prevButton.Text = MainFormTabs.EditProjectTab.prevButton;
				prevButton.UseVisualStyleBackColor = true;
				prevButton.Click += editProjectPrevButton_Click;
				// 
				// previewButton
				// 
				previewButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
				previewButton.ImeMode = ImeMode.NoControl;
				previewButton.Location = new Point(452, 0);
				previewButton.Name = "previewButton";
				previewButton.Size = new Size(75, 23);
				previewButton.TabIndex = 18;
				previewButton.Text = MainFormTabs.EditProjectTab.previewButton;
				previewButton.UseVisualStyleBackColor = true;
				previewButton.Click += editProjectPreviewButton_Click;
				// 
				// okButton
				// 
				okButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
				okButton.ImeMode = ImeMode.NoControl;
				okButton.Location = new Point(614, 0);
				okButton.Name = "okButton";
				okButton.Size = new Size(75, 23);
				okButton.TabIndex = 19;
				okButton.Text = "OK";
				okButton.UseVisualStyleBackColor = true;
				okButton.Click += okButton_Click;
				// 
				// titleLabel
				// 
				titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				titleLabel.AutoSize = true;
				titleLabel.ImeMode = ImeMode.NoControl;
				titleLabel.Location = new Point(3, 0);
				titleLabel.Name = "titleLabel";
				titleLabel.Size = new Size(30, 26);
				titleLabel.TabIndex = 0;
				titleLabel.Text = MainFormTabs.EditProjectTab.titleLabel;
				titleLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// titleTextBox
				// 
				titleTextBox.Dock = DockStyle.Fill;
				titleTextBox.Location = new Point(203, 3);
				titleTextBox.Name = "titleTextBox";
				titleTextBox.Size = new Size(494, 20);
				titleTextBox.TabIndex = 1;
				// 
				// projectLinkLabel
				// 
				projectLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				projectLinkLabel.AutoSize = true;
				projectLinkLabel.ImeMode = ImeMode.NoControl;
				projectLinkLabel.Location = new Point(3, 26);
				projectLinkLabel.Name = "projectLinkLabel";
				projectLinkLabel.Size = new Size(154, 26);
				projectLinkLabel.TabIndex = 3;
				projectLinkLabel.Text = MainFormTabs.EditProjectTab.projectLinkLabel;
				projectLinkLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// projectLinkTextBox
				// 
				projectLinkTextBox.Dock = DockStyle.Fill;
				projectLinkTextBox.Location = new Point(203, 29);
				projectLinkTextBox.Name = "projectLinkTextBox";
				projectLinkTextBox.Size = new Size(494, 20);
				projectLinkTextBox.TabIndex = 2;
				// 
				// authorTitleLabel
				// 
				authorTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				authorTitleLabel.AutoSize = true;
				authorTitleLabel.ImeMode = ImeMode.NoControl;
				authorTitleLabel.Location = new Point(3, 52);
				authorTitleLabel.Name = "authorTitleLabel";
				authorTitleLabel.Size = new Size(35, 20);
				authorTitleLabel.TabIndex = 2;
				authorTitleLabel.Text = MainFormTabs.EditProjectTab.authorTitleLabel;
				authorTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// authorLabel
				// 
				authorLabel.Location = new Point(203, 52);
				authorLabel.Name = "authorLabel";
				authorLabel.Size = new Size(100, 20);
				authorLabel.TabIndex = 3;
				// 
				// authorLinkTitleLabel
				// 
				authorLinkTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				authorLinkTitleLabel.AutoSize = true;
				authorLinkTitleLabel.ImeMode = ImeMode.NoControl;
				authorLinkTitleLabel.Location = new Point(3, 72);
				authorLinkTitleLabel.Name = "authorLinkTitleLabel";
				authorLinkTitleLabel.Size = new Size(80, 20);
				authorLinkTitleLabel.TabIndex = 5;
				authorLinkTitleLabel.Text = MainFormTabs.EditProjectTab.authorLinkTitleLabel;
				authorLinkTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// authorLinkLabel
				// 
				authorLinkLabel.Dock = DockStyle.Fill;
				authorLinkLabel.Location = new Point(203, 72);
				authorLinkLabel.Name = "authorLinkLabel";
				authorLinkLabel.Size = new Size(494, 20);
				authorLinkLabel.TabIndex = 4;
				// 
				// bannerLabel
				// 
				bannerLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				bannerLabel.AutoSize = true;
				bannerLabel.ImeMode = ImeMode.NoControl;
				bannerLabel.Location = new Point(3, 92);
				bannerLabel.Name = "bannerLabel";
				bannerLabel.Size = new Size(89, 26);
				bannerLabel.TabIndex = 18;
				bannerLabel.Text = MainFormTabs.EditProjectTab.bannerLabel;
				bannerLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// bannerTextBox
				// 
				bannerTextBox.Dock = DockStyle.Fill;
				bannerTextBox.Location = new Point(203, 95);
				bannerTextBox.Name = "bannerTextBox";
				bannerTextBox.Size = new Size(494, 20);
				bannerTextBox.TabIndex = 5;
				// 
				// versionContainer
				// 
				versionContainer.AutoSize = true;
				versionContainer.Controls.Add(versionLinkLabel);
				versionContainer.Controls.Add(versionLinkTextBox);
				versionContainer.Controls.Add(versionLabel);
				versionContainer.Controls.Add(versionComboBox);
				versionContainer.Controls.Add(removeVersionButton);
				versionContainer.Controls.Add(newVersionLabel);
				versionContainer.Controls.Add(majorTextBox);
				versionContainer.Controls.Add(versionSeparator1);
				versionContainer.Controls.Add(minorTextBox);
				versionContainer.Controls.Add(versionSeparator2);
				versionContainer.Controls.Add(buildTextBox);
				versionContainer.Controls.Add(addVersionButton);
				versionContainer.Dock = DockStyle.Fill;
				versionContainer.Location = new Point(203, 338);
				versionContainer.Name = "versionContainer";
				container.SetRowSpan(versionContainer, 2);
				versionContainer.Size = new Size(494, 56);
				versionContainer.TabIndex = 8;
				// 
				// versionLinkLabel
				// 
				versionLinkLabel.AutoSize = true;
				versionLinkLabel.ImeMode = ImeMode.NoControl;
				versionLinkLabel.Location = new Point(3, 9);
				versionLinkLabel.Name = "versionLinkLabel";
				versionLinkLabel.Size = new Size(81, 13);
				versionLinkLabel.TabIndex = 100;
				versionLinkLabel.Text = MainFormTabs.EditProjectTab.versionLinkLabel;
				versionLinkLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// versionLinkTextBox
				// 
				versionLinkTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				versionLinkTextBox.Location = new Point(90, 6);
				versionLinkTextBox.Name = "versionLinkTextBox";
				versionLinkTextBox.Size = new Size(265, 20);
				versionLinkTextBox.TabIndex = 0;
				// 
				// versionLabel
				// 
				versionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				versionLabel.AutoSize = true;
				versionLabel.ImeMode = ImeMode.NoControl;
				versionLabel.Location = new Point(361, 9);
				versionLabel.Name = "versionLabel";
				versionLabel.Size = new Size(45, 13);
				versionLabel.TabIndex = 101;
				versionLabel.Text = MainFormTabs.EditProjectTab.versionLabel;
				versionLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// versionComboBox
				// 
				versionComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				versionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				versionComboBox.FormattingEnabled = true;
				versionComboBox.Location = new Point(412, 6);
				versionComboBox.Name = "versionComboBox";
				versionComboBox.Size = new Size(77, 21);
				versionComboBox.TabIndex = 1;
				versionComboBox.SelectedIndexChanged += versionComboBox_SelectedIndexChanged;
				// 
				// removeVersionButton
				// 
				removeVersionButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				removeVersionButton.ImeMode = ImeMode.NoControl;
				removeVersionButton.Location = new Point(370, 30);
				removeVersionButton.Name = "removeVersionButton";
				removeVersionButton.Size = new Size(119, 23);
				removeVersionButton.TabIndex = 2;
				removeVersionButton.Text = MainFormTabs.EditProjectTab.removeVersionButton;
				removeVersionButton.UseVisualStyleBackColor = true;
				removeVersionButton.Click += editProjectRemoveVersionButton_Click;
				// 
				// newVersionLabel
				// 
				newVersionLabel.AutoSize = true;
				newVersionLabel.ImeMode = ImeMode.NoControl;
				newVersionLabel.Location = new Point(6, 35);
				newVersionLabel.Name = "newVersionLabel";
				newVersionLabel.Size = new Size(45, 13);
				newVersionLabel.TabIndex = 102;
				newVersionLabel.Text = MainFormTabs.EditProjectTab.newVersionLabel;
				// 
				// majorTextBox
				// 
				majorTextBox.Location = new Point(90, 32);
				majorTextBox.Margin = new Padding(0);
				majorTextBox.MaxLength = 2;
				majorTextBox.Name = "majorTextBox";
				majorTextBox.Size = new Size(23, 20);
				majorTextBox.TabIndex = 3;
				majorTextBox.Text = "1";
				majorTextBox.TextAlign = HorizontalAlignment.Center;
				majorTextBox.TextChanged += versionNameChanged;
				// 
				// versionSeparator1
				// 
				versionSeparator1.AutoSize = true;
				versionSeparator1.ImeMode = ImeMode.NoControl;
				versionSeparator1.Location = new Point(113, 35);
				versionSeparator1.Margin = new Padding(0);
				versionSeparator1.Name = "versionSeparator1";
				versionSeparator1.Size = new Size(10, 13);
				versionSeparator1.TabIndex = 103;
				versionSeparator1.Text = ".";
				// 
				// minorTextBox
				// 
				minorTextBox.Location = new Point(123, 32);
				minorTextBox.Margin = new Padding(0);
				minorTextBox.MaxLength = 2;
				minorTextBox.Name = "minorTextBox";
				minorTextBox.Size = new Size(23, 20);
				minorTextBox.TabIndex = 4;
				minorTextBox.Text = "0";
				minorTextBox.TextAlign = HorizontalAlignment.Center;
				minorTextBox.TextChanged += versionNameChanged;
				// 
				// versionSeparator2
				// 
				versionSeparator2.AutoSize = true;
				versionSeparator2.ImeMode = ImeMode.NoControl;
				versionSeparator2.Location = new Point(146, 35);
				versionSeparator2.Margin = new Padding(0);
				versionSeparator2.Name = "versionSeparator2";
				versionSeparator2.Size = new Size(10, 13);
				versionSeparator2.TabIndex = 104;
				versionSeparator2.Text = ".";
				// 
				// buildTextBox
				// 
				buildTextBox.Location = new Point(156, 32);
				buildTextBox.Margin = new Padding(0);
				buildTextBox.MaxLength = 2;
				buildTextBox.Name = "buildTextBox";
				buildTextBox.Size = new Size(23, 20);
				buildTextBox.TabIndex = 5;
				buildTextBox.Text = "0";
				buildTextBox.TextAlign = HorizontalAlignment.Center;
				buildTextBox.TextChanged += versionNameChanged;
				// 
				// addVersionButton
				// 
				addVersionButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				addVersionButton.ImeMode = ImeMode.NoControl;
				addVersionButton.Location = new Point(245, 30);
				addVersionButton.Name = "addVersionButton";
				addVersionButton.Size = new Size(119, 23);
				addVersionButton.TabIndex = 6;
				addVersionButton.Text = MainFormTabs.EditProjectTab.addVersionButton;
				addVersionButton.UseVisualStyleBackColor = true;
				addVersionButton.Click += addVersionButton_Click;
				// 
				// versionDescriptionLabel
				// 
				versionDescriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				versionDescriptionLabel.AutoSize = true;
				versionDescriptionLabel.ImeMode = ImeMode.NoControl;
				versionDescriptionLabel.Location = new Point(3, 335);
				versionDescriptionLabel.Name = "versionDescriptionLabel";
				versionDescriptionLabel.Size = new Size(194, 13);
				versionDescriptionLabel.TabIndex = 21;
				versionDescriptionLabel.Text = MainFormTabs.EditProjectTab.versionDescriptionLabel;
				// 
				// versionDescriptionTextBox
				// 
				versionDescriptionTextBox.Location = new Point(3, 351);
				versionDescriptionTextBox.Name = "versionDescriptionTextBox";
				versionDescriptionTextBox.Size = new Size(194, 20);
				versionDescriptionTextBox.TabIndex = 22;
				// 
				// descriptionTextBox
				// 
				container.SetColumnSpan(descriptionTextBox, 2);
				descriptionTextBox.Dock = DockStyle.Fill;
				descriptionTextBox.Location = new Point(3, 134);
				descriptionTextBox.Name = "descriptionTextBox";
				descriptionTextBox.Size = new Size(694, 198);
				descriptionTextBox.TabIndex = 23;
				descriptionTextBox.Text = "";
				descriptionTextBox.LinkClicked += descriptionTextBox_LinkClicked;
				// 
				// descriptionLabel
				// 
				descriptionLabel.AutoSize = true;
				container.SetColumnSpan(descriptionLabel, 2);
				descriptionLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
				descriptionLabel.ImeMode = ImeMode.NoControl;
				descriptionLabel.Location = new Point(3, 118);
				descriptionLabel.Name = "descriptionLabel";
				descriptionLabel.Size = new Size(88, 13);
				descriptionLabel.TabIndex = 20;
				descriptionLabel.Text = MainFormTabs.EditProjectTab.descriptionLabel;
				descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
				ResumeLayout(false);
				PerformLayout();
				container.ResumeLayout(false);
				container.PerformLayout();
				bottomPanel.ResumeLayout(false);
				versionContainer.ResumeLayout(false);
				versionContainer.PerformLayout();
			}
			#endregion
		}
	}
}
