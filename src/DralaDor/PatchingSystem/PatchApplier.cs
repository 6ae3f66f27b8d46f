/*
 * Applies a patch file to an original on a background thread and relays the underlying Patch's
 * events with itself as sender. The format is detected from the patch file and the matching Patch
 * subclass is created on that thread; an unrecognised file raises VerificationFailed and nothing
 * else. Cancel and the thread's startup share a lock, so a cancel request reaches the Patch
 * whether it comes before or after the Patch exists. Block progress is also turned into a
 * whole-number percentage, raised through Progressed only when it grows.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace DralaDor.PatchingSystem
{
    public class PatchApplier
    {
        #region Fields
        private string patchFilePath;
        private string orgFilePath;
        private string modFilePath;

        private bool verifyFiles;
        /// <summary>
        /// Holds a cancel request made before the Patch exists; start copies it into the new Patch
        /// under the same lock that Cancel takes.
        /// </summary>
        private bool cancellationPending;

        /// <summary>
        /// Last whole percentage computed by onBlockProgressed, starting at 0.
        /// </summary>
        private int percentage;

        /// <summary>
        /// Created on the background thread by start and guarded by the lock in Cancel; it stays
        /// null when the format is not recognised.
        /// </summary>
        private Patch patch;
        #endregion

        #region Events
        #region ApplicationEvents
        public event BlockProcessedEventHandler BlockProgressed;
        public event ProgressChangedEventHandler Progressed;
        public event EventHandler Finished;
        public event HashCalculatedEventHandler InvalidHashCalculated;
        public event HashCalculatedEventHandler HashCalculated;
        public event EventHandler Verified;
        public event EventHandler VerificationFailed;
        public event FileLengthChangedEventHandler FileLengthChanged;
        public event EventHandler BlockProcessingStarted;
        public event EventHandler BlockProcessingFinished;
        public event EventHandler InputVerificationStarted;
        public event EventHandler InputVerificationFinished;
        public event EventHandler OutputVerificationStarted;
        public event EventHandler OutputVerificationFinished;
        public event EventHandler Canceled;
        #endregion
        #endregion

        #region Properties
        public string PatchFilePath { get { return patchFilePath; } }
        /// <summary>
        /// Recomputed by Utilities.VerifyPatchFile on every read rather than cached.
        /// </summary>
        public Constants.PatchingSystem PatchingSystem { get { return Utilities.VerifyPatchFile(patchFilePath); } }
        public bool CancellationPending { get { return cancellationPending; } }
        public string OrgFilePath { get { return orgFilePath; } }
        public string ModFilePath { get { return modFilePath; } }

        /// <summary>
        /// Only read when start passes it to Apply; later changes do not affect a running
        /// application.
        /// </summary>
        public bool VerifyFiles { get { return verifyFiles; } set { verifyFiles = value; } }

        public int Percentage { get { return percentage; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Verifies by default and, through the three-argument overload, patches the original in
        /// place.
        /// </summary>
        public PatchApplier(string patchFilePath, string orgFilePath)
            : this(patchFilePath, orgFilePath, true)
        { }

        /// <summary>
        /// Without a separate target, the original is patched in place.
        /// </summary>
        public PatchApplier(string patchFilePath, string orgFilePath, bool verifyFiles)
            : this(patchFilePath, orgFilePath, orgFilePath, verifyFiles)
        { }

        /// <summary>
        /// Writes to a separate target and verifies by default.
        /// </summary>
        public PatchApplier(string patchFilePath, string orgFilePath, string modFilePath)
            : this(patchFilePath, orgFilePath, modFilePath, true)
        { }

        public PatchApplier(string patchFilePath, string orgFilePath, string modFilePath, bool verifyFiles)
        {
            this.patchFilePath = patchFilePath;
            this.orgFilePath = orgFilePath;
            this.modFilePath = modFilePath;

            this.verifyFiles = verifyFiles;
        }
        #endregion

        // Requests the cancellation of the running application.
        public void Cancel()
        {
            // Before the background thread has created the patch, start hands the request on.
            lock (this)
            {
                // Because this lock is shared with start, the request is either copied into the
                // new Patch there or set on it here, and is never lost in between.
                cancellationPending = true;
                if (patch != null)
                    patch.ApplicationCancellationPending = true;
            }
        }

        // Starts the application on a background thread.
        public void Start()
        {
            // Each call starts a new thread, and every event of the run is raised on it, not on
            // the caller's thread; as a background thread it does not keep the process alive.
            Thread thread = new Thread(start)
            {
                Name = "Patch-Applier",
                IsBackground = true
            };
            thread.Start();
        }

        // Runs on the background thread.
        private void start()
        {
            lock (this)
            {
                patch = getPatch(patchFilePath);
                if (patch != null)
                    patch.ApplicationCancellationPending = cancellationPending;
            }


            if (patch != null)
            {
                // Raised once the format is recognised; hash checks happen later, inside Apply.
                onVerified();

                // Handlers are attached before Apply so no event of the run is missed; the patch's
                // TooLongFileDetected and MagicBytesWritten are not forwarded.
                patch.ApplicationProgressed += new BlockProcessedEventHandler(onBlockProgressed);
                patch.ApplicationFinished += new EventHandler(onFinished);
                patch.HashCalculated += new HashCalculatedEventHandler(onHashCalculated);
                patch.InvalidHashCalculated += new HashCalculatedEventHandler(onInvalidHashCalculated);
                patch.FileLengthChanged += new FileLengthChangedEventHandler(onFileLengthChanged);
                patch.BlockProcessingStarted += new EventHandler(onBlockProcessingStarted);
                patch.BlockProcessingFinished += new EventHandler(onBlockProcessingFinished);
                patch.InputVerificationStarted += new EventHandler(onInputVerificationStarted);
                patch.InputVerificationFinished += new EventHandler(onInputVerificationFinished);
                patch.OutputVerificationStarted += new EventHandler(onOutputVerificationStarted);
                patch.OutputVerificationFinished += new EventHandler(onOutputVerificationFinished);
                patch.ApplicationCanceled += new EventHandler(onCanceled);

                patch.Apply(orgFilePath, modFilePath, verifyFiles);
            }
            else
                onVerificationFailed();
        }

        /// <summary>
        /// Any result other than IPS, UPS or RHRPS yields null, which start reports as
        /// VerificationFailed.
        /// </summary>
        private static Patch getPatch(string patchFilePath)
        {
            switch (Utilities.VerifyPatchFile(patchFilePath))
            {
                case Constants.PatchingSystem.IPS:
                    return new IPS.Patch(patchFilePath);
                case Constants.PatchingSystem.UPS:
                    return new UPS.Patch(patchFilePath);
                case Constants.PatchingSystem.RHRPS:
                    return new RHRPS.Patch(patchFilePath);
            }

            return null;
        }

        #region onXYZ Events
        private void onVerified()
        {
            if (Verified != null) Verified(this, EventArgs.Empty);
        }
        private void onVerificationFailed()
        {
            if (VerificationFailed != null) VerificationFailed(this, EventArgs.Empty);
        }

        // Reports the progress of the progress object. Independent from the patch application progressbar.
        private void onProgressed()
        {
            // Carries only the percentage; the user state is null.
            if (Progressed != null) Progressed(this, new ProgressChangedEventArgs(percentage, null));
        }
        // Reports the progress of the patch application percentage-based.
        private void onBlockProgressed(object sender, BlockProcessedEventArgs e)
        {
            // The left operand is read before the assignment, so the old value is compared with
            // the new one and Progressed fires only on a rise. Example: position 1023 of length
            // 2048 gives 49.95, truncated to 49; a lower result is stored without an event.
            if (percentage < (percentage = (int)((float)e.Position / (float)e.Length * 100)))
                onProgressed();

            // Forwarded for every block, whether or not the percentage changed.
            if (BlockProgressed != null) BlockProgressed(this, e);
        }

        private void onFinished(object sender, EventArgs e)
        {
            if (Finished != null) Finished(this, e);
        }
        private void onHashCalculated(object sender, HashCalculatedEventArgs e)
        {
            if (HashCalculated != null) HashCalculated(this, e);
        }
        private void onInvalidHashCalculated(object sender, HashCalculatedEventArgs e)
        {
            if (InvalidHashCalculated != null) InvalidHashCalculated(this, e);
        }
        private void onFileLengthChanged(object sender, FileLengthChangedEventArgs e)
        {
            if (FileLengthChanged != null) FileLengthChanged(this, e);
        }
        private void onBlockProcessingStarted(object sender, EventArgs e)
        {
            if (BlockProcessingStarted != null) BlockProcessingStarted(this, e);
        }
        private void onOutputVerificationFinished(object sender, EventArgs e)
        {
            if (OutputVerificationFinished != null) OutputVerificationFinished(this, e);
        }
        private void onOutputVerificationStarted(object sender, EventArgs e)
        {
            if (OutputVerificationStarted != null) OutputVerificationStarted(this, e);
        }
        private void onInputVerificationFinished(object sender, EventArgs e)
        {
            if (InputVerificationFinished != null) InputVerificationFinished(this, e);
        }
        private void onInputVerificationStarted(object sender, EventArgs e)
        {
            if (InputVerificationStarted != null) InputVerificationStarted(this, e);
        }
        private void onBlockProcessingFinished(object sender, EventArgs e)
        {
            if (BlockProcessingFinished != null) BlockProcessingFinished(this, e);
        }
        private void onCanceled(object sender, EventArgs e)
        {
            if (Canceled != null) Canceled(this, e);
        }
        #endregion
    }
}
