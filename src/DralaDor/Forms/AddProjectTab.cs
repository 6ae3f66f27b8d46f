/*
 * Handles a new, empty project by reusing the project editor. The remove button only goes back,
 * and OK sends the project to a ProjectCreator rather than an updater.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DralaDor.ProjectSystem;

namespace DralaDor.Forms
{
	public partial class MainForm
	{
		internal class AddProjectTab : EditProjectTab
		{
			#region Constructors
			internal AddProjectTab(MainForm parent) : base(parent, new Project())
			{
				Text = MainFormTabs.AddProjectTab.Text;
			}
			#endregion
			#region Event Handlers
			protected override void editProjectRemoveButton_Click(object sender, EventArgs e)
			{
				editProjectPrevButton_Click(sender, e);
			}
			protected override void okButton_Click(object sender, EventArgs e)
			{
				// The order matches the base okButton_Click, and the same finish and
				// connection-failure handlers are reused.
				saveProject();
				parent.ChangeMainTab(parent.progressTab);
				parent.mainBody.TabPages.Remove(this);
				ProjectCreator projectCreator = new ProjectCreator(project, parent.userSession);
				projectCreator.ProjectCreatorFinished += ProjectUpdater_ProjectUpdaterFinished;
				projectCreator.ConnectionFailed += ProjectEditor_ConnectionFailed;
				projectCreator.Start();
			}
			#endregion
		}
	}
}
