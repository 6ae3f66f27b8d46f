/*
 * Logs a user in before publishing or editing projects. If parent.userSession is already set,
 * entering the tab revalidates it instead of asking. Otherwise Next validates the typed
 * credentials. A valid result removes the tab and raises LoginPerformed, and an invalid one brings
 * the tab back with the error label. A connection failure removes the tab and raises
 * ConnectionFailed, and the register link opens a RegisterTab that returns here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DralaDor.ProjectSystem;

namespace DralaDor.Forms
{
	public partial class MainForm
	{
		protected class LoginTab : TabPage
		{
			#region Fields
			private void onLoginPerformed()
			{
				LoginPerformed(this, EventArgs.Empty);
			}
			private void onConnectionFailed()
			{
				ConnectionFailed(this, EventArgs.Empty);
			}
			private void onPrevButtonPressed()
			{
				if (PrevButtonPressed != null)
					PrevButtonPressed(this, EventArgs.Empty);
			}
			MainForm parent;
			private IContainer components = null;

			private Panel bottomPanel;
			private Button nextButton;
			private Button prevButton;
			private TableLayoutPanel container;
			private TextBox passwordTextBox;
			private Label usernameLabel;
			private TextBox usernameTextBox;
			private Label passwordLabel;
			private CheckBox keepLoggedInCheckBox;
			private LinkLabel registerLinkLabel;
			private Label errorLabel;
			#endregion
			#region constructor
			public LoginTab(MainForm parent)
			{
				InitializeComponent();
				this.parent = parent;
			}
			#endregion
			#region Events
			public event EventHandler LoginPerformed;
			public event EventHandler PrevButtonPressed;
			public event EventHandler ConnectionFailed;
			#endregion
			#region Event Handlers
			private void LoginTab_Enter(object sender, EventArgs e)
			{
				// Deferred until the tab switch that entered this tab is done: switching again
				// inside it breaks the tab control under Mono, which also enters the tab several
				// times in one switch; only the first entry, which takes the tab away, validates.
				if (parent.userSession != null)
					parent.BeginInvoke((Action)(() =>
					{
						if (!parent.mainBody.TabPages.Contains(this))
							return;
						parent.mainBody.TabPages.Remove(this);
						parent.ChangeMainTab(parent.progressTab);
						// A fresh UserSession is built from the kept credentials and validated.
						// parent.userSession stays until the check says it is invalid.
						UserSession session = new UserSession(parent.userSession.Username, parent.userSession.Password);
						session.UserSessionValidationFinished += UserSessionValidationFinished;
						session.ConnectionFailed += UserSession_ConnectionFailed;

						session.Validate();
					}));
				// Enter and Escape are bound to this tab's buttons on each entry, because
				// mainBody_Deselected clears them on every tab change.
				parent.AcceptButton = nextButton;
				parent.CancelButton = prevButton;
			}
			private void UserSession_ConnectionFailed(object sender, EventArgs e)
			{
				SafeInvoker.InvokeIfRequired(parent, () => parent.mainBody.TabPages.Remove(this));
				// ConnectionFailed is raised outside the invoke. MainForm.noInternetConnection
				// does its own invoking.
				onConnectionFailed();
			}
			private void UserSessionValidationFinished(object sender, UserSessionValidationFinishedEventArgs e)
			{
				if (e.Valid)
				{
					SafeInvoker.InvokeIfRequired(parent, () =>
					{
						parent.mainBody.TabPages.Remove(this);
						onLoginPerformed();
					});
				}
				else
				{
					SafeInvoker.InvokeIfRequired(parent, () =>
					{
						// The kept session is no longer valid: entering the tab asks for a login.
						parent.userSession = null;
						// Re-added because the deferred validation in LoginTab_Enter removed the
						// tab.
						parent.mainBody.TabPages.Add(this);
						parent.ChangeMainTab(this);
						errorLabel.Visible = true;
					});
				}
			}

			private void nextButton_Click(object sender, EventArgs e)
			{
				// The credentials go into settings only when the box is checked. Settings are
				// saved when the form closes, and LoadProperties reads them at the next start.
				if (keepLoggedInCheckBox.Checked)
				{
					Properties.Settings.Default.Username = usernameTextBox.Text;
					Properties.Settings.Default.Password = passwordTextBox.Text;
				}
				UserSession session = new UserSession(usernameTextBox.Text, passwordTextBox.Text);
				session.UserSessionValidationFinished += LoginValidationFinished;
				session.ConnectionFailed += UserSession_ConnectionFailed;

				// The progress tab is shown while Validate runs, and LoginValidationFinished
				// decides where to go next.
				parent.ChangeMainTab(parent.progressTab);
				session.Validate();
			}
			private void LoginValidationFinished(object sender, UserSessionValidationFinishedEventArgs e)
			{
				if (e.Valid)
				{
					SafeInvoker.InvokeIfRequired(parent, () =>
					{
						// A new session from the same text becomes parent.userSession, which the
						// editors and MyProjectListDownloader use later.
						parent.userSession = new UserSession(usernameTextBox.Text, passwordTextBox.Text);
						parent.mainBody.TabPages.Remove(this);
						onLoginPerformed();
					});
				}
				else
				{
					SafeInvoker.InvokeIfRequired(parent, () =>
					{
						// On failure the tab comes back with its fields as typed and the error
						// label shown.
						parent.ChangeMainTab(this);
						errorLabel.Visible = true;
					});
				}
			}

			private void prevButton_Click(object sender, EventArgs e)
			{
				parent.mainBody.TabPages.Remove(this);
				onPrevButtonPressed();
			}

			private void registerLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
			{
				// RegisterTab is given this tab so it can return here after registering or going
				// back.
				TabPage registerTab = new RegisterTab(parent, this);
				parent.mainBody.TabPages.Add(registerTab);
				parent.ChangeMainTab(registerTab);
			}
			#endregion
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
				bottomPanel = new Panel();
				nextButton = new Button();
				prevButton = new Button();
				container = new TableLayoutPanel();
				passwordTextBox = new TextBox();
				usernameLabel = new Label();
				usernameTextBox = new TextBox();
				passwordLabel = new Label();
				keepLoggedInCheckBox = new CheckBox();
				registerLinkLabel = new LinkLabel();
				errorLabel = new Label();
				SuspendLayout();
				bottomPanel.SuspendLayout();
				container.SuspendLayout();
				// 
				// bottomPanel
				// 
				bottomPanel.Controls.Add(nextButton);
				bottomPanel.Controls.Add(prevButton);
				bottomPanel.Dock = DockStyle.Bottom;
				bottomPanel.Location = new Point(0, 261);
				bottomPanel.Margin = new Padding(0);
				bottomPanel.Name = "bottomPanel";
				bottomPanel.Size = new Size(572, 25);
				bottomPanel.TabIndex = 12;
				// 
				// nextButton
				// 
				nextButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				nextButton.ImeMode = ImeMode.NoControl;
				nextButton.Location = new Point(478, 0);
				nextButton.Name = "nextButton";
				nextButton.Size = new Size(82, 24);
				nextButton.TabIndex = 9;
				nextButton.Text = MainFormTabs.LoginTab.nextButton;
				nextButton.UseVisualStyleBackColor = true;
				nextButton.Click += nextButton_Click;
				// 
				// prevButton
				// 
				prevButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				prevButton.ImeMode = ImeMode.NoControl;
				prevButton.Location = new Point(397, 0);
				prevButton.Name = "prevButton";
				prevButton.Size = new Size(75, 24);
				prevButton.TabIndex = 8;
				prevButton.Text = MainFormTabs.LoginTab.prevButton;
				prevButton.UseVisualStyleBackColor = true;
				prevButton.Click += prevButton_Click;
				// 
				// container
				// 
				container.ColumnCount = 2;
				container.ColumnStyles.Add(new ColumnStyle());
				container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
				container.Controls.Add(passwordTextBox, 1, 2);
				container.Controls.Add(usernameLabel, 0, 1);
				container.Controls.Add(usernameTextBox, 1, 1);
				container.Controls.Add(passwordLabel, 0, 2);
				container.Controls.Add(keepLoggedInCheckBox, 1, 3);
				container.Controls.Add(registerLinkLabel, 1, 4);
				container.Controls.Add(errorLabel, 1, 0);
				container.Dock = DockStyle.Fill;
				container.Location = new Point(0, 0);
				container.Name = "container";
				container.RowCount = 6;
				container.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
				container.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
				container.Size = new Size(572, 286);
				container.TabIndex = 0;
				// 
				// passwordTextBox
				// 
				passwordTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				passwordTextBox.Location = new Point(128, 141);
				passwordTextBox.Name = "passwordTextBox";
				passwordTextBox.Size = new Size(441, 20);
				passwordTextBox.TabIndex = 7;
				passwordTextBox.UseSystemPasswordChar = true;
				// 
				// usernameLabel
				// 
				usernameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				usernameLabel.AutoSize = true;
				usernameLabel.ImeMode = ImeMode.NoControl;
				usernameLabel.Location = new Point(3, 112);
				usernameLabel.Name = "usernameLabel";
				usernameLabel.Size = new Size(67, 26);
				usernameLabel.TabIndex = 4;
				usernameLabel.Text = MainFormTabs.LoginTab.usernameLabel;
				usernameLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// usernameTextBox
				// 
				usernameTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				usernameTextBox.Location = new Point(128, 115);
				usernameTextBox.Name = "usernameTextBox";
				usernameTextBox.Size = new Size(441, 20);
				usernameTextBox.TabIndex = 5;
				// 
				// passwordLabel
				// 
				passwordLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				passwordLabel.AutoSize = true;
				passwordLabel.ImeMode = ImeMode.NoControl;
				passwordLabel.Location = new Point(3, 138);
				passwordLabel.Name = "passwordLabel";
				passwordLabel.Size = new Size(53, 26);
				passwordLabel.TabIndex = 6;
				passwordLabel.Text = MainFormTabs.LoginTab.passwordLabel;
				passwordLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// keepLoggedInCheckBox
				// 
				keepLoggedInCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				keepLoggedInCheckBox.AutoSize = true;
				keepLoggedInCheckBox.Location = new Point(3, 167);
				keepLoggedInCheckBox.Name = "keepLoggedIn";
				keepLoggedInCheckBox.Size = new Size(119, 17);
				keepLoggedInCheckBox.TabIndex = 8;
				keepLoggedInCheckBox.Text = MainFormTabs.LoginTab.keepLoggedInCheckBox;
				keepLoggedInCheckBox.UseVisualStyleBackColor = true;
				// 
				// registerLinkLabel
				// 
				registerLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				registerLinkLabel.AutoSize = true;
				registerLinkLabel.Location = new Point(128, 164);
				registerLinkLabel.Name = "registerLinkLabel";
				registerLinkLabel.Size = new Size(441, 23);
				registerLinkLabel.TabIndex = 9;
				registerLinkLabel.TabStop = true;
				registerLinkLabel.Text = MainFormTabs.LoginTab.registerLinkLabel;
				registerLinkLabel.TextAlign = ContentAlignment.MiddleLeft;
				registerLinkLabel.LinkClicked += registerLinkLabel_LinkClicked;
				// 
				// errorLabel
				// 
				errorLabel.AutoSize = true;
				container.SetColumnSpan(errorLabel, 2);
				errorLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
				errorLabel.ForeColor = Color.Red;
				errorLabel.ImeMode = ImeMode.NoControl;
				errorLabel.Location = new Point(3, 99);
				errorLabel.Name = "errorLabel";
				errorLabel.Size = new Size(260, 13);
				errorLabel.TabIndex = 11;
				errorLabel.Text = MainFormTabs.LoginTab.errorLabel;
				errorLabel.Visible = false;
				// 
				// LoginTab
				// 
				Controls.Add(bottomPanel);
				Controls.Add(container);
				Location = new Point(4, 22);
				Name = "loginTab";
				Size = new Size(572, 286);
				TabIndex = 9;
				Text = MainFormTabs.LoginTab.Text;
				UseVisualStyleBackColor = true;
				Enter += LoginTab_Enter;
				ResumeLayout(false);
				bottomPanel.ResumeLayout(false);
				container.ResumeLayout(false);
				container.PerformLayout();
			}
			#endregion
		}
	}
}
