/*
 * Shows the progress of an FTPPatchCreator run on the shared ExProgressTab layout. The constructor
 * subscribes a handler to each creator event. The handlers write lines to the log, set the two
 * labels and bars, and at the end run a final action from settings. UI changes go through the base
 * helpers or SafeInvoker.InvokeIfRequired rather than touching controls directly. The stopwatch is
 * restarted in Start and stopped when backup or upload starts, so the elapsed time shown at the
 * end is frozen at that point.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using DralaDor;
using DralaDor.PatchingSystem;

namespace DralaDor.Forms
{
	public partial class MainForm
	{
		protected class CreatePatchExProgressTab : ExProgressTab
		{
			#region Fields
			/// <summary>
			/// This is the creator whose events drive the tab. Start calls its Start, and the break
			/// button calls its Cancel.
			/// </summary>
			FTPPatchCreator patchCreator;
			#endregion
			#region Constructors
			public CreatePatchExProgressTab(FTPPatchCreator patchCreator)
			{
				// The base class leaves the stopwatch null, so it must exist before Start restarts
				// it.
				stopwatch = new Stopwatch();
				this.patchCreator = patchCreator;

				// Actions during patch creation
				this.patchCreator.TooLongFileDetected += patchCreator_TooLongFileDetected;
				this.patchCreator.MagicBytesWritten += patchCreator_MagicBytesWritten;
				this.patchCreator.BlockCreationStarted += patchCreator_BlockCreationStarted;
				this.patchCreator.Progressed += patchCreator_Progressed;
				// BlockCreationFinished and HashCalculationFinished share
				// patchCreator_TaskFinished, which only fills the step bar.
				this.patchCreator.BlockCreationFinished += patchCreator_TaskFinished;
				this.patchCreator.FileLengthCalculated += patchCreator_FileLengthCalculated;
				this.patchCreator.HashCalculationStarted += patchCreator_HashCalculationStarted;
				this.patchCreator.HashCalculated += patchCreator_HashCalculated;
				this.patchCreator.HashCalculationFinished += patchCreator_TaskFinished;
				this.patchCreator.EOFBytesWritten += patchCreator_EOFBytesWritten;
				this.patchCreator.Finished += patchCreator_Finished;
				this.patchCreator.Canceled += patchCreator_Canceled;

				// FTP upload
				this.patchCreator.BackupCreationStarted += patchCreator_BackupCreationStarted;
				this.patchCreator.BackupCreationFinished += patchCreator_BackupCreationFinished;
				this.patchCreator.FtpUploadStarted += patchCreator_FtpUploadStarted;
				this.patchCreator.FtpFolderCreated += patchCreator_FtpFolderCreated;
				this.patchCreator.FileUploaded += patchCreator_FileUploaded;
				this.patchCreator.FtpFailed += patchCreator_FtpFailed;
				this.patchCreator.FtpUploadFinished += patchCreator_FtpUploadFinished;
			}
			#endregion
			#region Methods
			public override void Start()
			{
				setLabelText(MainFormTabs.CreatePatchExProgressTab.Started);
				// Restart, rather than Start, zeroes any earlier time before the run begins.
				stopwatch.Restart();
				patchCreator.Start();
			}
			#endregion
			#region Event Handlers
			protected override void breakButton_Click(object sender, EventArgs e)
			{
				// This only asks the creator to stop. The buttons are re-enabled later by
				// patchCreator_Canceled when the creator reports the cancel.
				patchCreator.Cancel();
			}
			private void patchCreator_TooLongFileDetected(object sender, FileTooLongEventArgs e)
			{
				// A file the format cannot take ends the run. The tab logs it, shows a message
				// with the file path if ShowMessages is set, then runs ErrorAction.
				addLine(MainFormTabs.CreatePatchExProgressTab.TooBigFileDetected);
				if (Properties.Settings.Default.ShowMessages) SafeInvoker.InvokeIfRequired(this, () => MessageBox.Show(this, string.Format(MainFormTabs.CreatePatchExProgressTab.TooBigFileDetectedText, e.FilePath), MainFormTabs.CreatePatchExProgressTab.TooBigFileDetectedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error));
				executeFinalAction(Properties.Settings.Default.ErrorAction);
			}
			private void patchCreator_MagicBytesWritten(object sender, EventArgs e)
			{
				// The format's magic bytes are looked up by the creator's PatchingSystem and
				// logged as ASCII text.
				addLine(string.Format(MainFormTabs.CreatePatchExProgressTab.MagicBytesWritten, Encoding.ASCII.GetString(PatchingSystem.Constants.MagicBytes[patchCreator.PatchingSystem])));
			}
			private void patchCreator_BlockCreationStarted(object sender, EventArgs e)
			{
				setStepLabelText(MainFormTabs.CreatePatchExProgressTab.BlockCreationStarted);
				addLine(MainFormTabs.CreatePatchExProgressTab.BlockCreationStartedEx);
				// Both bars start at 0 for block creation, and Progressed then moves them
				// together.
				setProgressBarValue(0);
				setStepProgressBarValue(0);
			}
			private void patchCreator_Progressed(object sender, ProgressChangedEventArgs e)
			{
				// The same percentage drives both bars, so overall and step progress read the same
				// during block creation.
				setProgressBarValue(e.ProgressPercentage);
				setStepProgressBarValue(e.ProgressPercentage);
			}
			private void patchCreator_FileLengthCalculated(object sender, FileLengthCalculatedEventArgs e)
			{
				addLine(string.Format(MainFormTabs.CreatePatchExProgressTab.FileLengthCalculated, e.FilePath, e.FileLength));
			}
			private void patchCreator_HashCalculationStarted(object sender, EventArgs e)
			{
				// Only the step bar is reset for hashing, and the overall bar keeps its value.
				setStepLabelText(MainFormTabs.CreatePatchExProgressTab.HashCalculationStarted);
				setStepProgressBarValue(0);
			}
			private void patchCreator_HashCalculated(object sender, HashCalculatedEventArgs e)
			{
				addLine(string.Format(MainFormTabs.CreatePatchExProgressTab.HashCalculated, e.FilePath, e.CalculatedHash));
			}
			private void patchCreator_TaskFinished(object sender, EventArgs e)
			{
				// Marks the current step complete, whether it was block creation or hash
				// calculation.
				setStepProgressBarValue(100);
			}
			private void patchCreator_EOFBytesWritten(object sender, EOFBytesWrittenEventArgs e)
			{
				addLine(string.Format(MainFormTabs.CreatePatchExProgressTab.EOFBytesWritten, e.EOFString));
			}
			private void patchCreator_Canceled(object sender, EventArgs e)
			{
				// Enables Menu and Quit and disables Break, so the user can leave the canceled
				// run.
				changeButtonState(true);
			}
			private void patchCreator_Finished(object sender, EventArgs e)
			{
				setLabelText(MainFormTabs.CreatePatchExProgressTab.Finished);
				setStepLabelText("");
				// The message box depends on ShowMessages, but DefaultAction runs either way. The
				// text reports the stopwatch time, which may already have been stopped at backup
				// or upload.
				if (Properties.Settings.Default.ShowMessages) SafeInvoker.InvokeIfRequired(this, () => MessageBox.Show(this, string.Format(MainFormTabs.CreatePatchExProgressTab.FinishedText, stopwatch.Elapsed), MainFormTabs.CreatePatchExProgressTab.FinishedTitle, MessageBoxButtons.OK, MessageBoxIcon.Information));
				executeFinalAction(Properties.Settings.Default.DefaultAction);
			}
			private void patchCreator_BackupCreationStarted(object sender, EventArgs e)
			{
				// Freezes the elapsed time before the backup step, whose progress uses only the
				// step bar.
				stopwatch.Stop();
				setStepLabelText(MainFormTabs.CreatePatchExProgressTab.BackupCreationStarted);
				setStepProgressBarValue(0);
			}
			private void patchCreator_BackupCreationFinished(object sender, FileChangedEventArgs e)
			{
				addLine(string.Format(MainFormTabs.CreatePatchExProgressTab.BackupCreationFinishedText, e.Path));
				setStepLabelText(MainFormTabs.CreatePatchExProgressTab.BackupCreationFinished);
				setStepProgressBarValue(100);
			}
			private void patchCreator_FtpUploadStarted(object sender, EventArgs e)
			{
				stopwatch.Stop();
				setLabelText(MainFormTabs.CreatePatchExProgressTab.FtpUploadStarted);
				// Upload reports no percentage, so the overall bar switches to marquee.
				// FtpUploadFinished or FtpFailed sets it back to continuous.
				SafeInvoker.InvokeIfRequired(progressBar, () => progressBar.Style = ProgressBarStyle.Marquee);
			}
			private void patchCreator_FtpFolderCreated(object sender, FileChangedEventArgs e)
			{
				addLine(string.Format(MainFormTabs.CreatePatchExProgressTab.FtpFolderCreated, e.Path));
			}
			private void patchCreator_FileUploaded(object sender, FileChangedEventArgs e)
			{
				addLine(string.Format(MainFormTabs.CreatePatchExProgressTab.FtpFileUploaded, e.Path));
			}
			private void patchCreator_FtpFailed(object sender, EventArgs e)
			{
				// Stops the marquee, then marks both bars as failed.
				SafeInvoker.InvokeIfRequired(progressBar, () => progressBar.Style = ProgressBarStyle.Continuous);
				setProgressBarState(Utilities.ProgressBarState.Error);
				setStepProgressBarState(Utilities.ProgressBarState.Error);

				setLabelText(MainFormTabs.CreatePatchExProgressTab.FtpUploadFailedLabelText);
				setStepLabelText("");
				addLine(string.Format(MainFormTabs.CreatePatchExProgressTab.FtpFailed, patchCreator.PatchFilePath));
				// The message joins the usual finish text, with its frozen elapsed time, and the
				// FTP failure text naming patchCreator.PatchFilePath.
				if (Properties.Settings.Default.ShowMessages) SafeInvoker.InvokeIfRequired(this, () => MessageBox.Show(this, string.Format(MainFormTabs.CreatePatchExProgressTab.FinishedText, stopwatch.Elapsed) + "\n\n" + string.Format(MainFormTabs.CreatePatchExProgressTab.FtpFailedText, patchCreator.PatchFilePath), MainFormTabs.CreatePatchExProgressTab.FtpFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error));
				// An upload failure runs ErrorAction, not DefaultAction.
				executeFinalAction(Properties.Settings.Default.ErrorAction);
			}
			private void patchCreator_FtpUploadFinished(object sender, EventArgs e)
			{
				// This handler only restores the continuous bar style. It changes no label and
				// runs no final action.
				SafeInvoker.InvokeIfRequired(progressBar, () => progressBar.Style = ProgressBarStyle.Continuous);
			}
			#endregion
		}
	}
}
