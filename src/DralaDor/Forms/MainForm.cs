/*
 * The main window hosts every tab. ChangeMainTab leaves mainBody with one page, and each button
 * handler builds the next tab or worker, wires its events back here and shows it. Applying and
 * creating patches first checks file access, then runs a PatchApplier or FTPPatchCreator inside an
 * ExProgressTab subclass. Project browsing, publishing and editing go through
 * ProjectListDownloader, LoginTab and the project tabs, and network failures lead back to the main
 * menu. Window bounds, state and picked folders are kept in Properties.Settings and saved when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Text;
using System.Windows.Forms;
using DralaDor;
using DralaDor.ProjectSystem;
using DralaDor.PatchingSystem;
using System.IO;
using System.Threading;

namespace DralaDor.Forms
{
	public partial class MainForm : Form
	{
		#region Fields
		/// <summary>
		/// The current login, or null when none is kept. It is loaded from settings at start-up and
		/// set or cleared by LoginTab, and editors pass it to server calls.
		/// </summary>
		UserSession userSession;
		/// <summary>
		/// Strings for network and register messages, also read by the nested tabs through
		/// parent.resources.
		/// </summary>
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager("DralaDor.Forms.MainFormStrings", typeof(MainForm).Assembly);
		#endregion
		#region Constructors
		public MainForm()
		{
			// LoadProperties sets the culture and builds the controls, so it must run before
			// ChangeMainTab touches mainBody.
			LoadProperties();
			ChangeMainTab(mainMenuTab);
		}
		#endregion
		#region Methods
		public void SaveProperties()
		{
			// When minimized or maximized, RestoreBounds gives the normal window. It is an outer
			// size, so the non-client size from SizeFromClientSize(Size.Empty) is subtracted to
			// get a client size like ClientSize below. Bounds of 816×489 with an outer frame of
			// 16×39 store 800×450.
			if (WindowState != FormWindowState.Normal)
			{
				// Save window position & size
				Properties.Settings.Default.MainWindowSize = RestoreBounds.Size - SizeFromClientSize(Size.Empty);
				Properties.Settings.Default.MainWindowLocation = RestoreBounds.Location;
			}
			else
			{
				// Save window position & size
				Properties.Settings.Default.MainWindowSize = ClientSize;
				Properties.Settings.Default.MainWindowLocation = Location;
			}
			// Save window state
			Properties.Settings.Default.MainWindowState = WindowState;
			// This Save also persists the credentials and folders that other handlers wrote into
			// Settings.
			Properties.Settings.Default.Save();
		}
		public void LoadProperties()
		{
			// override current ui culture with one from saved settings
			System.Threading.Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.Language;

			// create UI
			InitializeComponent();
			Utilities.HideTabControl(mainBody);

			// create user session
			if (Properties.Settings.Default.Username != "" && Properties.Settings.Default.Password != "")
				userSession = new UserSession(Properties.Settings.Default.Username, Properties.Settings.Default.Password);
			else
				userSession = null;
		}

		/// <summary>
		/// Selects the given TabPage of TabControl mainBody
		/// </summary>
		/// <param name="tabPage">The Tabpage to be selected</param>
		void ChangeMainTab(TabPage tabPage)
		{
			// Whatever pages mainBody held before, it ends with only tabPage, selected. A
			// throwaway page is selected while the list is cleared, so any tab a caller added just
			// before is dropped again. Selecting the target raises mainBody_Selected.
			TabPage hideTab = new TabPage();
			mainBody.TabPages.Add(hideTab);
			mainBody.SelectTab(hideTab);
			mainBody.TabPages.Clear();
			mainBody.TabPages.Add(hideTab);
			mainBody.SelectTab(hideTab);
			mainBody.TabPages.Add(tabPage);
			mainBody.SelectTab(tabPage);
			// remove hide tab
			mainBody.TabPages.Remove(hideTab);
			//focus form
			Focus();
		}

		/// <summary>
		/// Parses a link and accepts it only if it is an absolute web, ftp or mail address
		/// </summary>
		private static bool tryGetBrowsableLink(string link, out Uri uri)
		{
			// The link must parse as absolute. A relative path fails, and so does an absolute file
			// URI, because of its scheme.
			return Uri.TryCreate(link, UriKind.Absolute, out uri)
				&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeFtp || uri.Scheme == Uri.UriSchemeMailto);
		}
		#endregion
		#region Event Handlers
		private void DralaDor_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveProperties();
		}
		private void mainBody_Deselected(object sender, TabControlEventArgs e)
		{
			// Clears the Enter and Escape bindings on each change. Tabs set them again on Enter or
			// in mainBody_Selected.
			AcceptButton = null;
			CancelButton = null;
			// reset error labels
			if (e.TabPage == execPatchTab)
				execPatchErrorLabel.Visible = false;
			else if (e.TabPage == createPatchTab)
				createPatchErrorLabel.Visible = false;
		}
		private void mainBody_Selected(object sender, TabControlEventArgs e)
		{
			if (e.TabPage == execPatchTab)
			{
				AcceptButton = execPatchStartButton;
				CancelButton = execPatchPrevButton;
			}
			else if (e.TabPage == createPatchTab)
			{
				AcceptButton = createPatchStartButton;
				CancelButton = createPatchPrevButton;
			}
		}

		private void execPatchButton_Click(object sender, EventArgs e)
		{
			ChangeMainTab(execPatchTab);
		}
		private void createPatchButton_Click(object sender, EventArgs e)
		{
			ChangeMainTab(createPatchTab);
		}
		private void showProjectsButton_Click(object sender, EventArgs e)
		{
			ProjectListDownloader projectsDownloader = new ProjectListDownloader();
			projectsDownloader.ProjectListDownloaderFinished += showProjects_ProjectsDownloaderFinished;
			projectsDownloader.DownloadFailed += noInternetConnection;

			// The progress tab is up while the list downloads. The finished and failed handlers
			// come back through SafeInvoker.
			ChangeMainTab(progressTab);
			projectsDownloader.Start();
		}
		/// <summary>
		/// Shared by downloads, login, register and project downloads. It shows the error and
		/// returns to the main menu, invoking onto the form itself.
		/// </summary>
		private void noInternetConnection(object sender, EventArgs e)
		{
			SafeInvoker.InvokeIfRequired(this, () =>
			{
				MessageBox.Show(this, resources.GetString("noInternetConnectionMessage"), resources.GetString("noInternetConnectionTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				ChangeMainTab(mainMenuTab);
			});
		}
		private void showProjects_ProjectsDownloaderFinished(object sender, ProjectListDownloaderFinishedEventArgs e)
		{
			SafeInvoker.InvokeIfRequired(this, () =>
			{
				ShowProjectTab projectTab = new ShowProjectTab(this, e.Projects);
				projectTab.PrevButtonPressed += ShowProjects_PrevButtonPressed;

				mainBody.TabPages.Add(projectTab);
				ChangeMainTab(projectTab);
			});
		}
		private void ShowProjects_PrevButtonPressed(object sender, EventArgs e)
		{
			ChangeMainTab(mainMenuTab);
		}

		private void publishProjectButton_Click(object sender, EventArgs e)
		{
			// Publishing always passes through LoginTab, which revalidates a kept session on Enter
			// instead of asking.
			LoginTab loginTab = new LoginTab(this);
			loginTab.PrevButtonPressed += publishProject_LoginPrevButtonPressed;
			loginTab.LoginPerformed += publishProject_LoginPerformed;
			loginTab.ConnectionFailed += noInternetConnection;

			mainBody.TabPages.Add(loginTab);
			ChangeMainTab(loginTab);
		}
		private void publishProject_LoginPrevButtonPressed(object sender, EventArgs e)
		{
			ChangeMainTab(mainMenuTab);
		}
		private void publishProject_LoginPerformed(object sender, EventArgs e)
		{
			AddProjectTab addProjectTab = new AddProjectTab(this);
			addProjectTab.PrevButtonPressed += AddProjectTab_PrevButtonPressed;
			// Back, a finished upload and a connection failure all lead to the main menu.
			addProjectTab.ProjectChanged += AddProjectTab_PrevButtonPressed;
			addProjectTab.ConnectionFailed += AddProjectTab_PrevButtonPressed;

			mainBody.TabPages.Add(addProjectTab);
			ChangeMainTab(addProjectTab);
		}
		private void AddProjectTab_PrevButtonPressed(object sender, EventArgs e)
		{
			SafeInvoker.InvokeIfRequired(this, () => ChangeMainTab(mainMenuTab));
		}

		private void editProjectButton_Click(object sender, EventArgs e)
		{
			LoginTab loginTab = new LoginTab(this);
			loginTab.PrevButtonPressed += editProject_LoginPrevButtonPressed;
			loginTab.LoginPerformed += editProject_LoginPerformed;
			loginTab.ConnectionFailed += noInternetConnection;

			mainBody.TabPages.Add(loginTab);
			ChangeMainTab(loginTab);
		}
		private void editProject_UserSessionValidationFinished(object sender, UserSessionValidationFinishedEventArgs e)
		{
			// A valid session goes straight to the project list. Otherwise a new LoginTab is shown
			// with back and login handlers.
			if (e.Valid)	SafeInvoker.InvokeIfRequired(this, () => editProject_LoginPerformed(sender, EventArgs.Empty));
			else			SafeInvoker.InvokeIfRequired(this, () =>
			{
				LoginTab loginTab = new LoginTab(this);
				loginTab.PrevButtonPressed += editProject_LoginPrevButtonPressed;
				loginTab.LoginPerformed += editProject_LoginPerformed;

				mainBody.TabPages.Add(loginTab);
				ChangeMainTab(loginTab);
			});
		}
		private void editProject_LoginPerformed(object sender, EventArgs e)
		{
			// Uses MyProjectListDownloader with the current userSession, and the result opens a
			// ShowProjectEditTab.
			ProjectListDownloader projectsDownloader = new MyProjectListDownloader(userSession);
			projectsDownloader.ProjectListDownloaderFinished += editProject_ProjectsDownloaderFinished;
			projectsDownloader.DownloadFailed += noInternetConnection;

			ChangeMainTab(progressTab);
			projectsDownloader.Start();
		}
		private void editProject_LoginPrevButtonPressed(object sender, EventArgs e)
		{
			ChangeMainTab(mainMenuTab);
		}
		private void editProject_ProjectsDownloaderFinished(object sender, ProjectListDownloaderFinishedEventArgs e)
		{
			SafeInvoker.InvokeIfRequired(this, () =>
			{
				ShowProjectEditTab projectTab = new ShowProjectEditTab(this, e.Projects);
				projectTab.PrevButtonPressed += ShowProjectTab_PrevButtonPressed;

				mainBody.TabPages.Add(projectTab);
				ChangeMainTab(projectTab);
			});
		}
		private void ShowProjectTab_PrevButtonPressed(object sender, EventArgs e)
		{
			ChangeMainTab(mainMenuTab);
		}

		private void execPatchPatchButton_Click(object sender, EventArgs e)
		{
			if (execPatchPatchFileDialog.ShowDialog() == DialogResult.OK)
			{
				execPatchPatchTextBox.Text = execPatchPatchFileDialog.FileName;
				// The folder of the picked file goes into both the dialog and settings, so the
				// next dialog opens there and it is kept after a restart.
				execPatchPatchFileDialog.InitialDirectory = Properties.Settings.Default.PatchSourceFolder = Path.GetFullPath(Path.GetDirectoryName(execPatchPatchFileDialog.FileName));
			}
		}
		private void execPatchOrgButton_Click(object sender, EventArgs e)
		{
			if (execPatchOrgFileDialog.ShowDialog() == DialogResult.OK)
			{
				execPatchOrgTextBox.Text = execPatchOrgFileDialog.FileName;

				execPatchOrgFileDialog.InitialDirectory = Properties.Settings.Default.OrgSourceFolder = Path.GetFullPath(Path.GetDirectoryName(execPatchOrgFileDialog.FileName));
				// The output dialog's default extension follows the input, so an input ending in
				// .bin makes the save dialog default to .bin.
				execPatchModFileDialog.DefaultExt = Path.GetExtension(execPatchOrgTextBox.Text);
			}
		}
		private void execPatchModButton_Click(object sender, EventArgs e)
		{
			if (execPatchModFileDialog.ShowDialog() == DialogResult.OK)
			{
				execPatchModTextBox.Text = execPatchModFileDialog.FileName;
				execPatchModFileDialog.InitialDirectory = Properties.Settings.Default.ModDestinationFolder = Path.GetFullPath(Path.GetDirectoryName(execPatchModFileDialog.FileName));
			}
		}
		private void execPatchStartButton_Click(object sender, EventArgs e)
		{
			// Patch and input need read access and the output needs write access. A blank output
			// means the input file is written in place. Any failed check beeps and shows the error
			// label instead.
			if (!PatchingSystem.Utilities.CheckFilePermissions(FileAccess.Read, execPatchPatchTextBox.Text, FileMode.Open) || !PatchingSystem.Utilities.CheckFilePermissions(FileAccess.Read, execPatchOrgTextBox.Text, FileMode.Open) || !PatchingSystem.Utilities.CheckFilePermissions(FileAccess.Write, string.IsNullOrEmpty(execPatchModTextBox.Text) ? execPatchOrgTextBox.Text : execPatchModTextBox.Text, FileMode.OpenOrCreate))
			{
				SystemSounds.Asterisk.Play();
				execPatchErrorLabel.Visible = true;
			}
			else
			{
				execPatchErrorLabel.Visible = false;
				PatchApplier patchApplier = new PatchApplier(
					execPatchPatchTextBox.Text,
					execPatchOrgTextBox.Text,
					string.IsNullOrEmpty(execPatchModTextBox.Text) ? execPatchOrgTextBox.Text : execPatchModTextBox.Text,
					!execPatchHashCheckBox.Checked);

				// The tab is added, shown, then started. Menu returns to the main menu, and Quit
				// exits the application.
				ExProgressTab progressTab = new ExecPatchExProgressTab(patchApplier);
				progressTab.MenuButtonClicked += exProgressTab_MenuButtonClicked;
				progressTab.QuitButtonClicked += exProgressTab_QuitButtonClicked;

				mainBody.TabPages.Add(progressTab);
				ChangeMainTab(progressTab);
				progressTab.Start();
			}
		}
		private void exProgressTab_MenuButtonClicked(object sender, EventArgs e)
		{
			mainBody.TabPages.Remove(sender as TabPage);
			ChangeMainTab(mainMenuTab);
		}
		private void exProgressTab_QuitButtonClicked(object sender, EventArgs e)
		{
			Application.Exit();
		}
		private void execPatchPrevButton_Click(object sender, EventArgs e)
		{
			ChangeMainTab(mainMenuTab);
		}

		private void createPatchPatchButton_Click(object sender, EventArgs e)
		{
			if (createPatchPatchFileDialog.ShowDialog() == DialogResult.OK)
			{
				createPatchPatchTextBox.Text = createPatchPatchFileDialog.FileName;
				createPatchPatchFileDialog.InitialDirectory = Properties.Settings.Default.PatchDestinationFolder = Path.GetFullPath(Path.GetDirectoryName(createPatchPatchFileDialog.FileName));
			}
		}
		private void createPatchOrgButton_Click(object sender, EventArgs e)
		{
			if (createPatchOrgFileDialog.ShowDialog() == DialogResult.OK)
			{
				createPatchOrgTextBox.Text = createPatchOrgFileDialog.FileName;
				// Unlike the apply-patch pickers, this stores the folder as returned, without
				// Path.GetFullPath.
				createPatchOrgFileDialog.InitialDirectory = Properties.Settings.Default.OrgSourceFolder = Path.GetDirectoryName(createPatchOrgFileDialog.FileName);
			}
		}
		private void createPatchModButton_Click(object sender, EventArgs e)
		{
			if (createPatchModFileDialog.ShowDialog() == DialogResult.OK)
			{
				createPatchModTextBox.Text = createPatchModFileDialog.FileName;
				createPatchModFileDialog.InitialDirectory = Properties.Settings.Default.ModSourceFolder = Path.GetDirectoryName(createPatchModFileDialog.FileName);
			}
		}
		private void createPatchStartButton_Click(object sender, EventArgs e)
		{
			// The patch path needs write access and may not exist yet, while both inputs need read
			// access.
			if (!PatchingSystem.Utilities.CheckFilePermissions(FileAccess.Write, createPatchPatchTextBox.Text, FileMode.OpenOrCreate) || !PatchingSystem.Utilities.CheckFilePermissions(FileAccess.Read, createPatchOrgTextBox.Text, FileMode.Open) || !PatchingSystem.Utilities.CheckFilePermissions(FileAccess.Read, createPatchModTextBox.Text, FileMode.Open))
			{
				SystemSounds.Asterisk.Play();
				createPatchErrorLabel.Visible = true;
			}
			else
			{
				createPatchErrorLabel.Visible = false;

				// The format comes from the radio buttons: IPS, else UPS, else RHRPS, whose button
				// is checked by default.
				FTPPatchCreator patchCreator = new FTPPatchCreator(
					createPatchPatchTextBox.Text,
					createPatchOrgTextBox.Text, 
					createPatchModTextBox.Text,
					createPatchIPSRadioButton.Checked
						? PatchingSystem.Constants.PatchingSystem.IPS
						: createPatchUPSRadioButton.Checked
							? PatchingSystem.Constants.PatchingSystem.UPS
							: PatchingSystem.Constants.PatchingSystem.RHRPS );
				
				CreatePatchExProgressTab progressTab = new CreatePatchExProgressTab(patchCreator);
				progressTab.MenuButtonClicked += exProgressTab_MenuButtonClicked;
				progressTab.QuitButtonClicked += exProgressTab_QuitButtonClicked;

				mainBody.TabPages.Add(progressTab);
				ChangeMainTab(progressTab);
				progressTab.Start();
			}
		}
		private void createPatchPrevButton_Click(object sender, EventArgs e)
		{
			ChangeMainTab(mainMenuTab);
		}

		private void optionsMi_Click(object sender, EventArgs e)
		{
			showOptionsDialog(0);
		}
		private void createPatchQUADAVORadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps the save dialog in step with the chosen format. FilterIndex is a 1-based
			// position in Resources.PatchFileFilter.
			createPatchPatchFileDialog.FilterIndex = 2;
			createPatchPatchFileDialog.DefaultExt = "rhrps";
		}
		private void createPatchIPSRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			createPatchPatchFileDialog.FilterIndex = 4;
			createPatchPatchFileDialog.DefaultExt = "ips";
		}
		private void createPatchUPSRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			createPatchPatchFileDialog.FilterIndex = 3;
			createPatchPatchFileDialog.DefaultExt = "ups";
		}
		private void infoMi_Click(object sender, EventArgs e)
		{

		}
		private void quitMi_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void openMi_Click(object sender, EventArgs e)
		{
			// Opens the apply-patch tab and its patch picker at once.
			ChangeMainTab(execPatchTab);
			execPatchPatchButton_Click(execPatchPatchButton, EventArgs.Empty);
		}
		private void quadavoPSMi_Click(object sender, EventArgs e)
		{
			ChangeMainTab(createPatchTab);
			// Checking the radio button sets the dialog's filter and extension before the picker
			// opens.
			createPatchQUADAVORadioButton.Checked = true;
			createPatchPatchButton_Click(createPatchPatchButton, EventArgs.Empty);
		}
		private void upsMi_Click(object sender, EventArgs e)
		{
			ChangeMainTab(createPatchTab);
			createPatchUPSRadioButton.Checked = true;
			createPatchPatchButton_Click(createPatchPatchButton, EventArgs.Empty);
		}
		private void ipsMi_Click(object sender, EventArgs e)
		{
			ChangeMainTab(createPatchTab);
			createPatchIPSRadioButton.Checked = true;
			createPatchPatchButton_Click(createPatchPatchButton, EventArgs.Empty);
		}
		private void automationMi_Click(object sender, EventArgs e)
		{
			showOptionsDialog(1);
		}
		private void ftpUploadMi_Click(object sender, EventArgs e)
		{
			showOptionsDialog(2);
		}
		#endregion
		#region Dialogs
		/// <summary>
		/// Opens the options dialog on the given page: 0 from options, 1 from automation, 2 from
		/// FTP upload. Retry resets all settings and restarts, OK restarts so LoadProperties reads
		/// the new settings, and any other result changes nothing.
		/// </summary>
		void showOptionsDialog(int tabIndex)
		{
			using (OptionsForm optionsForm = new OptionsForm(tabIndex))
				switch (optionsForm.ShowDialog())
				{
					case DialogResult.Retry:
						Properties.Settings.Default.Reset();
						// Restart closes this form, so DralaDor_FormClosing saves the reset
						// settings along with the current window bounds.
						Application.Restart();
						break;
					case DialogResult.OK:
						Application.Restart();
						break;
				}
		}
		#endregion
	}
}
