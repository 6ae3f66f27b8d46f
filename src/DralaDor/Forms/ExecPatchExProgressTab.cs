/*
 * Shows the progress of a PatchApplier on the ExProgressTab layout. Each phase start resets the
 * step bar and names the step, each phase finish fills it, and verification and hash results are
 * logged. A hash mismatch pauses both bars and waits in a message box until the user aborts or
 * ignores. Ignoring sets e.Ignore and resumes, and aborting runs the error action. The stopwatch
 * leaves out the time spent in that dialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using DralaDor.PatchingSystem;

namespace DralaDor.Forms
{
	public partial class MainForm
	{
		protected class ExecPatchExProgressTab : ExProgressTab
		{
			#region Fields
			/// <summary>
			/// The applier whose events drive this tab. Start calls its Start, and the break button
			/// calls its Cancel.
			/// </summary>
			PatchApplier patchApplier;
			#endregion
			#region Constructors
			public ExecPatchExProgressTab(PatchApplier patchApplier)
			{
				// The base class leaves the stopwatch null, so it must exist before Start restarts
				// it.
				stopwatch = new Stopwatch();
				this.patchApplier = patchApplier;

				// Actions during patch application
				this.patchApplier.Verified += patchApplier_Verified;
				this.patchApplier.VerificationFailed += patchApplier_VerificationFailed;
				this.patchApplier.InputVerificationStarted += patchApplier_InputVerificationStarted;
				// Input verification, block processing and output verification all finish through
				// patchApplier_TaskFinished.
				this.patchApplier.InputVerificationFinished += patchApplier_TaskFinished;
				this.patchApplier.BlockProcessingStarted += patchApplier_BlockProcessingStarted;
				this.patchApplier.Progressed += patchApplier_Progressed;
				this.patchApplier.BlockProcessingFinished += patchApplier_TaskFinished;
				this.patchApplier.OutputVerificationStarted += patchApplier_OutputVerificationStarted;
				this.patchApplier.OutputVerificationFinished += patchApplier_TaskFinished;
				this.patchApplier.Finished += patchApplier_Finished;
				this.patchApplier.HashCalculated += patchApplier_HashCalculated;
				this.patchApplier.InvalidHashCalculated += patchApplier_InvalidHashCalculated;
				this.patchApplier.FileLengthChanged += patchApplier_FileLengthChanged;
				this.patchApplier.Canceled += patchApplier_Canceled;
			}
			#endregion
			#region Event Handlers
			void patchApplier_Canceled(object sender, EventArgs e)
			{
				// Enables Menu and Quit and disables Break once the applier reports the cancel.
				changeButtonState(true);
			}
			private void patchApplier_TaskFinished(object sender, EventArgs e)
			{
				setStepProgressBarValue(100);
			}
			private void patchApplier_OutputVerificationStarted(object sender, EventArgs e)
			{
				setStepProgressBarValue(0);
				setStepLabelText(MainFormTabs.ExecPatchExProgressTab.VerifyOutput);
			}
			private void patchApplier_InputVerificationStarted(object sender, EventArgs e)
			{
				setStepProgressBarValue(0);
				setStepLabelText(MainFormTabs.ExecPatchExProgressTab.VerifyInput);
			}
			private void patchApplier_BlockProcessingStarted(object sender, EventArgs e)
			{
				setStepProgressBarValue(0);
				setStepLabelText(MainFormTabs.ExecPatchExProgressTab.ApplyBlocks);
			}
			private void patchApplier_FileLengthChanged(object sender, FileLengthChangedEventArgs e)
			{
				addLine(string.Format(MainFormTabs.ExecPatchExProgressTab.FileLengthChanged, e.FilePath, e.NewLength));
			}
			public override void Start()
			{
				stopwatch.Restart();
				setLabelText(MainFormTabs.ExecPatchExProgressTab.ExecPatch);
				// The step label names patch verification until the first phase event replaces it.
				setStepLabelText(MainFormTabs.ExecPatchExProgressTab.VerifyPatch);
				patchApplier.Start();
			}
			private void patchApplier_Finished(object sender, EventArgs e)
			{
				setLabelText(MainFormTabs.ExecPatchExProgressTab.FinishedLabelText);
				setStepLabelText("");
				// Both bars are set full no matter what the last Progressed value was.
				setProgressBarValue(100);
				setStepProgressBarValue(100);
				addLine(string.Format(MainFormTabs.ExecPatchExProgressTab.Finished, stopwatch.Elapsed));
				if (Properties.Settings.Default.ShowMessages) SafeInvoker.InvokeIfRequired(this, () => System.Windows.Forms.MessageBox.Show(string.Format(MainFormTabs.ExecPatchExProgressTab.FinishedText, stopwatch.Elapsed), MainFormTabs.ExecPatchExProgressTab.FinishedTitle, MessageBoxButtons.OK, MessageBoxIcon.Information));
				// The message depends on ShowMessages, but DefaultAction runs either way.
				executeFinalAction(Properties.Settings.Default.DefaultAction);
			}
			private void patchApplier_InvalidHashCalculated(object sender, HashCalculatedEventArgs e)
			{
				// Stopped while the dialog is open and restarted only if the user ignores the
				// mismatch.
				stopwatch.Stop();

				// Joins all accepted hashes, so expected A1 and B2 give "0xA1", then Resources.Or,
				// then "0xB2". The first entry is read unchecked.
				string expectedHashes = "0x" + e.ExpectedHashes[0];
				for (int i = 1; i < e.ExpectedHashes.Length; i++)
					expectedHashes += Properties.Resources.Or + "0x" + e.ExpectedHashes[i];
				addLine(string.Format(MainFormTabs.ExecPatchExProgressTab.InvalidHash, e.FilePath, "0x" + e.CalculatedHash, expectedHashes));
				setStepProgressBarState(Utilities.ProgressBarState.Paused);
				setProgressBarState(Utilities.ProgressBarState.Paused);

				DialogResult result = DialogResult.None;
				// Retry only shows the dialog again, with nothing rechecked in between, so the
				// loop ends only on Abort or Ignore.
				do
				{
					SafeInvoker.InvokeIfRequired(this, () => 
						result = MessageBox.Show(
							this,
							string.Format(MainFormTabs.ExecPatchExProgressTab.InvalidHashText, e.FilePath, "0x" + e.CalculatedHash, expectedHashes),
							MainFormTabs.ExecPatchExProgressTab.InvalidHashTitle,
							MessageBoxButtons.AbortRetryIgnore,
							MessageBoxIcon.Error));
				}
				while (result == DialogResult.Retry);

				// Ignore restores both bars, sets e.Ignore and resumes timing. Abort marks both
				// bars failed and runs ErrorAction.
				if (result == DialogResult.Ignore)
				{
					setStepProgressBarState(Utilities.ProgressBarState.Normal);
					setProgressBarState(Utilities.ProgressBarState.Normal);
					e.Ignore = true;
					stopwatch.Start();
				}
				else
				{
					setStepProgressBarState(Utilities.ProgressBarState.Error);
					setProgressBarState(Utilities.ProgressBarState.Error);
					executeFinalAction(Properties.Settings.Default.ErrorAction);
				}
			}
			private void patchApplier_HashCalculated(object sender, HashCalculatedEventArgs e)
			{
				// Uses the same hash list format as patchApplier_InvalidHashCalculated.
				string expectedHashes = "0x" + e.ExpectedHashes[0];
				for (int i = 1; i < e.ExpectedHashes.Length; i++)
					expectedHashes += Properties.Resources.Or + "0x" + e.ExpectedHashes[i];

				addLine(string.Format(MainFormTabs.ExecPatchExProgressTab.HashCalculated, e.FilePath, "0x" + e.CalculatedHash, expectedHashes));
			}
			protected override void breakButton_Click(object sender, EventArgs e)
			{
				patchApplier.Cancel();
			}
			private void patchApplier_Progressed(object sender, ProgressChangedEventArgs e)
			{
				// The same percentage drives both bars.
				setProgressBarValue(e.ProgressPercentage);
				setStepProgressBarValue(e.ProgressPercentage);
			}
			/// <summary>
			/// Patch-file verification failed. The step bar is filled and both bars marked failed,
			/// the failure is logged and optionally shown, then ErrorAction runs.
			/// </summary>
			private void patchApplier_VerificationFailed(object sender, EventArgs e)
			{
				setStepProgressBarValue(100);
				setStepProgressBarState(Utilities.ProgressBarState.Error);
				setProgressBarState(Utilities.ProgressBarState.Error);
				addLine(MainFormTabs.ExecPatchExProgressTab.VerificationFailed);
				if (Properties.Settings.Default.ShowMessages) SafeInvoker.InvokeIfRequired(this, () => MessageBox.Show(this, MainFormTabs.ExecPatchExProgressTab.VerificationFailedText, MainFormTabs.ExecPatchExProgressTab.VerificationFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error));
				executeFinalAction(Properties.Settings.Default.ErrorAction);
			}
			private void patchApplier_Verified(object sender, EventArgs e)
			{
				setStepProgressBarValue(100);
				// The format's magic bytes are looked up by the applier's PatchingSystem and
				// logged as ASCII text.
				addLine(string.Format(MainFormTabs.ExecPatchExProgressTab.PatchVerified, Encoding.ASCII.GetString(PatchingSystem.Constants.MagicBytes[patchApplier.PatchingSystem])));
			}
			#endregion
		}
	}
}
