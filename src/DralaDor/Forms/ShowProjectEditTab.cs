/*
 * Turns the project list into the owner's edit list. The download button opens an EditProjectTab
 * for the selected project, and an added button opens an AddProjectTab. A change reported by
 * either editor reloads the list through MainForm.editProjectButton_Click. Back from an editor
 * re-adds this tab, and a connection failure acts like this tab's own Back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DralaDor.ProjectSystem;

namespace DralaDor.Forms
{
	public partial class MainForm
	{
		protected class ShowProjectEditTab : ShowProjectTab
		{
			#region Fields
			protected Button addProjectButton;
			#endregion
			#region Constructors
			internal ShowProjectEditTab(MainForm parent, Project[] projects) : base(parent, projects)
			{
				// continue constructing from ShowProjectTab
				downloadButton.Text = MainFormTabs.ShowProjectEditTab.downloadButton;
				addProjectButton = new Button();
				bottomPanel.Controls.Add(addProjectButton);
				addProjectButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				addProjectButton.ImeMode = ImeMode.NoControl;
				addProjectButton.Location = new Point(227, 0);
				addProjectButton.Name = "addProjectButton";
				addProjectButton.Size = new Size(124, 24);
				addProjectButton.TabIndex = 6;
				addProjectButton.Text = MainFormTabs.ShowProjectEditTab.addProjectButton;
				addProjectButton.UseVisualStyleBackColor = true;
				addProjectButton.Click += addProjectButton_Click;
			}
			#endregion
			#region EventHandlers
			private void addProjectButton_Click(object sender, EventArgs e)
			{
				// Removed before the editor is shown. EditProjectTab_PrevButtonPressed adds it
				// back.
				parent.mainBody.TabPages.Remove(this);
				AddProjectTab editTab = new AddProjectTab(parent);
				editTab.ProjectChanged += EditProjectTab_ProjectChanged;
				editTab.PrevButtonPressed += EditProjectTab_PrevButtonPressed;
				editTab.ConnectionFailed += EditProjectTab_ConnectionFailed;

				parent.mainBody.TabPages.Add(editTab);
				parent.ChangeMainTab(editTab);
			}
			private void EditProjectTab_ConnectionFailed(object sender, EventArgs e)
			{
				// Leaves through this tab's PrevButtonPressed, which MainForm handles by showing
				// the main menu.
				onPrevButtonPressed();
			}
			protected override void downloadButton_Click(object sender, EventArgs e)
			{
				parent.mainBody.TabPages.Remove(this);
				// The editor works on the Project object held in projects, not a copy.
				EditProjectTab editTab = new EditProjectTab(parent, projects[projectList.SelectedIndex]);
				editTab.ProjectChanged += EditProjectTab_ProjectChanged;
				editTab.PrevButtonPressed += EditProjectTab_PrevButtonPressed;
				editTab.ConnectionFailed += EditProjectTab_ConnectionFailed;

				parent.mainBody.TabPages.Add(editTab);
				parent.ChangeMainTab(editTab);
			}
			private void EditProjectTab_ProjectChanged(object sender, EventArgs e)
			{
				SafeInvoker.InvokeIfRequired(parent, () =>
				{
					parent.mainBody.TabPages.Remove(this);
					// Restarts the edit flow at login, which revalidates the kept session and
					// downloads a fresh list.
					parent.editProjectButton_Click(null, EventArgs.Empty);
				});
			}
			private void EditProjectTab_PrevButtonPressed(object sender, EventArgs e)
			{
				SafeInvoker.InvokeIfRequired(parent, () =>
				{
					parent.mainBody.TabPages.Add(this);
					parent.ChangeMainTab(this);
				});
			}
			#endregion
		}
	}
}
