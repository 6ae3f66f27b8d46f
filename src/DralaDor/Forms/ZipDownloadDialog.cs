/*
 * Shows the given files' names in a list with the first preselected, and returns the chosen file
 * once the dialog closes. Names are added in array order, so the selected index picks the file
 * directly.
 */
using System.IO;
using System.Windows.Forms;

namespace DralaDor.Forms
{
	/// <summary>
	/// Lists the files unpacked from a downloaded zip and lets the user pick one.
	/// </summary>
	public class ZipDownloadDialog : Form
	{
		#region Fields
		private FileInfo[] files;

		private ListBox fileList;
		private Panel bottomPanel;
		private Button okButton;
		private Button cancelButton;
		#endregion
		#region Properties
		/// <summary>
		/// The chosen file; null when none was chosen.
		/// </summary>
		public FileInfo SelectedFile
		{
			// Null unless closed with OK and a row is selected; an empty array leaves the index at
			// -1.
			get { return DialogResult == DialogResult.OK && fileList.SelectedIndex >= 0 ? files[fileList.SelectedIndex] : null; }
		}
		#endregion
		#region Constructors
		public ZipDownloadDialog(FileInfo[] files)
		{
			InitializeComponent();
			this.files = files;
			foreach (FileInfo file in files)
				fileList.Items.Add(file.Name);
			if (files.Length != 0)
				fileList.SelectedIndex = 0;
		}
		#endregion
		#region Designer
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZipDownloadDialog));
			fileList = new ListBox();
			bottomPanel = new Panel();
			okButton = new Button();
			cancelButton = new Button();
			bottomPanel.SuspendLayout();
			SuspendLayout();
			// 
			// fileList
			// 
			fileList.Dock = DockStyle.Fill;
			fileList.Name = "fileList";
			fileList.TabIndex = 0;
			// 
			// bottomPanel
			// 
			bottomPanel.Controls.Add(okButton);
			bottomPanel.Controls.Add(cancelButton);
			bottomPanel.Dock = DockStyle.Bottom;
			bottomPanel.Name = "bottomPanel";
			bottomPanel.Size = new System.Drawing.Size(304, 32);
			// 
			// okButton
			// 
			okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new System.Drawing.Point(142, 4);
			okButton.Name = "okButton";
			okButton.Size = new System.Drawing.Size(75, 23);
			okButton.TabIndex = 1;
			resources.ApplyResources(okButton, "okButton");
			// 
			// cancelButton
			// 
			cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new System.Drawing.Point(223, 4);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new System.Drawing.Size(75, 23);
			cancelButton.TabIndex = 2;
			resources.ApplyResources(cancelButton, "cancelButton");
			// 
			// ZipDownloadDialog
			// 
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new System.Drawing.Size(304, 240);
			Controls.Add(fileList);
			Controls.Add(bottomPanel);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			Name = "ZipDownloadDialog";
			StartPosition = FormStartPosition.CenterParent;
			resources.ApplyResources(this, "$this");
			bottomPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
