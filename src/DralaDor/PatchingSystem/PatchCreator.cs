/*
 * Builds a patch file in a chosen format from an original and a modified file on a background
 * thread, relaying the underlying Patch's creation events with itself as sender. The format is
 * fixed at construction, where Null is rejected, and the matching Patch subclass is created on the
 * thread just before Create runs. Cancel and the thread's startup share a lock, so a cancel
 * request reaches the Patch whether it arrives before or after the Patch exists. Creation progress
 * is also turned into a whole-number percentage raised through Progressed when it grows.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace DralaDor.PatchingSystem
{
    public class PatchCreator
    {
        #region Fields
        /// <summary>
        /// Protected, like onFinished, so derived creators can reach the patch path.
        /// </summary>
        protected string patchFilePath;

        private string orgFilePath;
        private string modFilePath;

        /// <summary>
        /// Last whole percentage computed by onBlockProgressed, starting at 0.
        /// </summary>
        private int percentage;

        /// <summary>
        /// Created by start on the background thread and guarded by the lock shared with Cancel.
        /// </summary>
        private Patch patch;
        private bool cancellationPending;
        /// <summary>
        /// Chosen by the caller rather than detected from a file as in PatchApplier; getPatch maps
        /// it to a Patch subclass.
        /// </summary>
        private Constants.PatchingSystem patchingSystem;
        #endregion

        #region Events
        #region CreationEvents
        public event FileTooLongEventHandler TooLongFileDetected;
        public event EventHandler MagicBytesWritten;
        public event EventHandler BlockCreationStarted;
        public event BlockProcessedEventHandler BlockProgressed;
        public event EventHandler BlockCreationFinished;
        public event EOFBytesWrittenEventHandler EOFBytesWritten;
        public event FileLengthCalculatedEventHandler FileLengthCalculated;
        public event EventHandler HashCalculationStarted;
        public event HashCalculatedEventHandler HashCalculated;
        public event EventHandler HashCalculationFinished;
        public event ProgressChangedEventHandler Progressed;
        public event EventHandler Canceled;
        public event EventHandler Finished;
        #endregion
        #endregion

        #region Properties
        public string PatchFilePath { get { return patchFilePath; } }
        public string OrgFilePath { get { return orgFilePath; } }
        public string ModFilePath { get { return modFilePath; } }
        public Constants.PatchingSystem PatchingSystem { get { return patchingSystem; } }
        public bool CancellationPending { get { return cancellationPending; } }
        public int Percentage { get { return percentage; } }
        #endregion

        #region Constructors
        public PatchCreator(string patchFilePath, string orgFilePath, string modFilePath, Constants.PatchingSystem patchingSystem)
        {
            // Null is rejected up front, so getPatch's default case only applies to values outside
            // the three formats it maps.
            if (patchingSystem == Constants.PatchingSystem.Null)
                throw new FormatException();

            this.patchFilePath = patchFilePath;

            this.orgFilePath = orgFilePath;
            this.modFilePath = modFilePath;

            this.patchingSystem = patchingSystem;
        }
        #endregion

        public void Start()
        {
            // Every creation event is raised on this thread; as a background thread, it does not
            // keep the process alive.
            Thread thread = new Thread(start)
            {
                Name = "Patch-Creator",
                IsBackground = true
            };
            thread.Start();
        }

        public void Cancel()
        {
            // Before start has created the patch, start hands the request on.
            lock (this)
            {
                // Because this lock is shared with start, the flag is either copied into the new
                // Patch there or set on it here.
                cancellationPending = true;
                if (patch != null)
                    patch.CreationCancellationPending = true;
            }
        }
        
        #region CreationMethods
        private void start()
        {
            lock (this)
            {
                patch = getPatch();
                if (patch != null)
                    patch.CreationCancellationPending = cancellationPending;
            }
            // A null Patch ends the thread without raising any event.
            if (patch != null)
            {
                // All handlers are attached before Create so no event of the run is missed.
                patch.TooLongFileDetected += new FileTooLongEventHandler(onTooLongFileDetected);
                patch.MagicBytesWritten += new EventHandler(onMagicBytesWritten);
                patch.BlockCreationStarted += new EventHandler(onBlockCreationStarted);
                patch.CreationProgressed += new BlockProcessedEventHandler(onBlockProgressed);
                patch.BlockCreationFinished += new EventHandler(onBlockCreationFinished);
                patch.EOFBytesWritten += new EOFBytesWrittenEventHandler(onEOFBytesWritten);
                patch.FileLengthCalculated += new FileLengthCalculatedEventHandler(onFileLengthCalculated);
                patch.HashCreationStarted += new EventHandler(onHashCalculationStarted);
                patch.HashCreated += new HashCalculatedEventHandler(onHashCalculated);
                patch.HashCreationFinished += new EventHandler(onHashCalculationFinished);
                patch.CreationCanceled += new EventHandler(onCanceled);
                patch.CreationFinished += new EventHandler(onFinished);

                // Runs synchronously on this thread until Create returns.
                patch.Create(orgFilePath, modFilePath);
            }
        }

        private Patch getPatch()
        {
            switch (patchingSystem)
            {
                case Constants.PatchingSystem.IPS:
                    return new IPS.Patch(patchFilePath);
                case Constants.PatchingSystem.UPS:
                    return new UPS.Patch(patchFilePath);
                case Constants.PatchingSystem.RHRPS:
                    return new RHRPS.Patch(patchFilePath);
                default:
                    return null;
            }
        }
        #endregion

        #region onXYZ Events
        private void onTooLongFileDetected(object sender, FileTooLongEventArgs e)
        {
            if (TooLongFileDetected != null) TooLongFileDetected(this, e);
        }
        private void onMagicBytesWritten(object sender, EventArgs e)
        {
            if (MagicBytesWritten != null) MagicBytesWritten(this, e);
        }
        private void onBlockCreationStarted(object sender, EventArgs e)
        {
            if (BlockCreationStarted != null) BlockCreationStarted(this, e);
        }
        private void onBlockProgressed(object sender, BlockProcessedEventArgs e)
        {
            // Same rise-only rule as in PatchApplier; Patch reports creation progress on the
            // modified stream, so the percentage follows how far that file has been scanned.
            if (percentage < (percentage = (int)((float)e.Position / (float)e.Length * 100)))
                onProgressed();

            // Forwarded for every block regardless of the percentage.
            if (BlockProgressed != null) BlockProgressed(this, e);
        }
        private void onBlockCreationFinished(object sender, EventArgs e)
        {
            if (BlockCreationFinished != null) BlockCreationFinished(this, e);
        }
        private void onEOFBytesWritten(object sender, EOFBytesWrittenEventArgs e)
        {
            if (EOFBytesWritten != null) EOFBytesWritten(this, e);
        }
        private void onFileLengthCalculated(object sender, FileLengthCalculatedEventArgs e)
        {
            if (FileLengthCalculated != null) FileLengthCalculated(this, e);
        }
        private void onHashCalculationStarted(object sender, EventArgs e)
        {
            if (HashCalculationStarted != null) HashCalculationStarted(this, e);
        }
        private void onHashCalculated(object sender, HashCalculatedEventArgs e)
        {
            if (HashCalculated != null) HashCalculated(this, e);
        }
        private void onHashCalculationFinished(object sender, EventArgs e)
        {
            if (HashCalculationFinished != null) HashCalculationFinished(this, e);
        }

        private void onProgressed()
        {
            if (Progressed != null) Progressed(this, new ProgressChangedEventArgs(percentage, null));
        }
        private void onCanceled(object sender, EventArgs e)
        {
            if (Canceled != null) Canceled(this, e);
        }
        /// <summary>
        /// Virtual so a derived creator can act on completion; Patch raises CreationFinished only
        /// after the patch file is closed and only when no cancel was pending.
        /// </summary>
        protected virtual void onFinished(object sender, EventArgs e)
        {
            if (Finished != null) Finished(this, e);
        }
        #endregion
    }
}
