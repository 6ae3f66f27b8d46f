/*
 * Registers a new account and then returns to the LoginTab it was opened from. Next checks that
 * the two password boxes match, then shows the progress tab and runs a UserCreator. The creator's
 * exit code either brings this tab back with an error or sends the user back to loginTab. Network
 * failures go to MainForm.noInternetConnection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DralaDor.Forms
{
	public partial class MainForm
	{
		protected class RegisterTab : TabPage
		{
			#region Fields
			MainForm parent;
			/// <summary>
			/// The login tab shown again after a successful registration or Back.
			/// </summary>
			TabPage loginTab;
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
			private TextBox secondPasswordTextBox;
			private Label secondPasswordLabel;
			private Label errorLabel;
			private Label emptyLabel;
			#endregion
			#region Constructors
			internal RegisterTab(MainForm parent, TabPage loginTab)
			{
				InitializeComponent();

				this.parent = parent;
				this.loginTab = loginTab;
			}
			#endregion
			#region Event Handlers
			private void RegisterTab_Enter(object sender, EventArgs e)
			{
				// Enter and Escape are rebound on each entry, because mainBody_Deselected clears
				// them.
				parent.AcceptButton = nextButton;
				parent.CancelButton = prevButton;
			}
			private void nextButton_Click(object sender, EventArgs e)
			{
				// Both error labels sit in the same cell, so both are hidden before deciding which
				// one, if any, to show.
				errorLabel.Visible = emptyLabel.Visible = false;
				// Only a mismatch is checked here. Empty fields come back from UserCreator as
				// EmptyField.
				if (secondPasswordTextBox.Text == passwordTextBox.Text)
				{
					parent.ChangeMainTab(parent.progressTab);
					DralaDor.ProjectSystem.UserCreator userCreator = new DralaDor.ProjectSystem.UserCreator(usernameTextBox.Text, passwordTextBox.Text);
					userCreator.UserCreatorFinished += userCreatorFinished;
					userCreator.ConnectionFailed += parent.noInternetConnection;
					userCreator.Start();
				}
				else
				{
					errorLabel.Visible = true;
				}
			}
			private void userCreatorFinished(object sender, ProjectSystem.UserCreatorFinishedEventArgs e)
			{
				// Any exit code not listed leaves the progress tab showing.
				switch (e.ExitCode)
				{
					case ProjectSystem.Constants.MySQLExitCodes.AlreadyExists:
						SafeInvoker.InvokeIfRequired(parent, () =>
						{
							parent.ChangeMainTab(this);
							MessageBox.Show(
								string.Format(parent.resources.GetString("register_AlreadyExists_Text"), e.Username),
								parent.resources.GetString("register_AlreadyExists_Title"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						});
						break;
					case ProjectSystem.Constants.MySQLExitCodes.EmptyField:
						SafeInvoker.InvokeIfRequired(parent, () =>
						{
							parent.ChangeMainTab(this);
							emptyLabel.Visible = true;
						});
						break;
					case ProjectSystem.Constants.MySQLExitCodes.Success:
						// The credentials go into settings only when the box is checked.
						// parent.userSession is not set here, and the login tab still asks.
						if (keepLoggedInCheckBox.Checked)
						{
							Properties.Settings.Default.Username = usernameTextBox.Text;
							Properties.Settings.Default.Password = passwordTextBox.Text;
						}
						SafeInvoker.InvokeIfRequired(parent, () =>
						{
							parent.mainBody.TabPages.Remove(this);
							parent.ChangeMainTab(loginTab);
						});
						break;
				}
			}
			private void prevButton_Click(object sender, EventArgs e)
			{
				SafeInvoker.InvokeIfRequired(parent, () =>
				{
					parent.mainBody.TabPages.Remove(this);
					parent.ChangeMainTab(loginTab);
				});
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
				secondPasswordTextBox = new TextBox();
				secondPasswordLabel = new Label();
				errorLabel = new Label();
				emptyLabel = new Label();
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
				nextButton.Text = MainFormTabs.RegisterTab.nextButton;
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
				prevButton.Text = MainFormTabs.RegisterTab.prevButton;
				prevButton.UseVisualStyleBackColor = true;
				prevButton.Click += prevButton_Click;
				// 
				// container
				// 
				container.ColumnCount = 2;
				container.ColumnStyles.Add(new ColumnStyle());
				container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
				container.Controls.Add(passwordTextBox, 1, 3);
				container.Controls.Add(usernameLabel, 0, 2);
				container.Controls.Add(usernameTextBox, 1, 2);
				container.Controls.Add(passwordLabel, 0, 3);
				container.Controls.Add(keepLoggedInCheckBox, 1, 5);
				container.Controls.Add(secondPasswordTextBox, 1, 4);
				container.Controls.Add(secondPasswordLabel, 0, 4);
				container.Controls.Add(errorLabel, 1, 0);
				container.Controls.Add(emptyLabel, 1, 0);
				container.Dock = DockStyle.Fill;
				container.Location = new Point(0, 0);
				container.Name = "container";
				container.RowCount = 7;
				container.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
				container.Size = new Size(572, 286);
				container.TabIndex = 0;
				// 
				// passwordTextBox
				// 
				passwordTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				passwordTextBox.Location = new Point(122, 128);
				passwordTextBox.Name = "passwordTextBox";
				passwordTextBox.Size = new Size(447, 20);
				passwordTextBox.TabIndex = 7;
				passwordTextBox.UseSystemPasswordChar = true;
				// 
				// usernameLabel
				// 
				usernameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				usernameLabel.AutoSize = true;
				usernameLabel.ImeMode = ImeMode.NoControl;
				usernameLabel.Location = new Point(3, 99);
				usernameLabel.Name = "usernameLabel";
				usernameLabel.Size = new Size(67, 26);
				usernameLabel.TabIndex = 4;
				usernameLabel.Text = MainFormTabs.RegisterTab.usernameLabel;
				usernameLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// usernameTextBox
				// 
				usernameTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				usernameTextBox.Location = new Point(122, 102);
				usernameTextBox.Name = "usernameTextBox";
				usernameTextBox.Size = new Size(447, 20);
				usernameTextBox.TabIndex = 5;
				// 
				// passwordLabel
				// 
				passwordLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				passwordLabel.AutoSize = true;
				passwordLabel.ImeMode = ImeMode.NoControl;
				passwordLabel.Location = new Point(3, 125);
				passwordLabel.Name = "passwordLabel";
				passwordLabel.Size = new Size(53, 26);
				passwordLabel.TabIndex = 6;
				passwordLabel.Text = MainFormTabs.RegisterTab.passwordLabel;
				passwordLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// keepLoggedInCheckBox
				// 
				keepLoggedInCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				keepLoggedInCheckBox.AutoSize = true;
				keepLoggedInCheckBox.Location = new Point(122, 180);
				keepLoggedInCheckBox.Name = "keepLoggedInCheckBox";
				keepLoggedInCheckBox.Size = new Size(447, 17);
				keepLoggedInCheckBox.TabIndex = 8;
				keepLoggedInCheckBox.Text = MainFormTabs.RegisterTab.keepLoggedInCheckBox;
				keepLoggedInCheckBox.UseVisualStyleBackColor = true;
				// 
				// secondPasswordTextBox
				// 
				secondPasswordTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				secondPasswordTextBox.Location = new Point(122, 154);
				secondPasswordTextBox.Name = "secondPasswordTextBox";
				secondPasswordTextBox.Size = new Size(447, 20);
				secondPasswordTextBox.TabIndex = 7;
				secondPasswordTextBox.UseSystemPasswordChar = true;
				// 
				// secondPasswordLabel
				// 
				secondPasswordLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				secondPasswordLabel.AutoSize = true;
				secondPasswordLabel.ImeMode = ImeMode.NoControl;
				secondPasswordLabel.Location = new Point(3, 151);
				secondPasswordLabel.Name = "secondPasswordLabel";
				secondPasswordLabel.Size = new Size(113, 26);
				secondPasswordLabel.TabIndex = 6;
				secondPasswordLabel.Text = MainFormTabs.RegisterTab.secondPasswordLabel;
				secondPasswordLabel.TextAlign = ContentAlignment.MiddleLeft;
				// 
				// errorLabel
				// 
				errorLabel.AutoSize = true;
				container.SetColumnSpan(errorLabel, 2);
				errorLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
				errorLabel.ForeColor = Color.Red;
				errorLabel.ImeMode = ImeMode.NoControl;
				errorLabel.Location = new Point(3, 86);
				errorLabel.Name = "errorLabel";
				errorLabel.Size = new Size(219, 13);
				errorLabel.TabIndex = 12;
				errorLabel.Text = MainFormTabs.RegisterTab.errorLabel;
				errorLabel.Visible = false;
				// 
				// emptyLabel
				// 
				emptyLabel.AutoSize = true;
				container.SetColumnSpan(emptyLabel, 2);
				emptyLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
				emptyLabel.ForeColor = Color.Red;
				emptyLabel.ImeMode = ImeMode.NoControl;
				emptyLabel.Location = new Point(3, 86);
				emptyLabel.Name = "emptyLabel";
				emptyLabel.Size = new Size(219, 13);
				emptyLabel.TabIndex = 12;
				emptyLabel.Text = MainFormTabs.RegisterTab.emptyLabel;
				emptyLabel.Visible = false;
				// 
				// RegisterTab
				// 
				Controls.Add(bottomPanel);
				Controls.Add(container);
				Location = new Point(4, 22);
				Name = "RegisterTab";
				Size = new Size(572, 286);
				TabIndex = 10;
				Text = MainFormTabs.RegisterTab.Text;
				Enter += RegisterTab_Enter;
				UseVisualStyleBackColor = true;
				ResumeLayout(false);
				bottomPanel.ResumeLayout(false);
				container.ResumeLayout(false);
				container.PerformLayout();
			}
			#endregion
		}
	}
}
