/*
 * Runs one patch task as a tray-only application with no window, reporting progress through
 * balloon tips. The constructor builds the patch creator from the task's paths and hooks its
 * events, then sets up the tray icon and menu, then starts a background thread. That thread shows
 * the start notice, restarts the stopwatch and starts the creator. The Finished, Canceled,
 * FtpFailed and TooLongFileDetected handlers hide the icon and end the message loop. The other
 * handlers only show notices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DralaDor.PatchingSystem;
using DralaDor.Properties;
using System.Reflection;
using System.Threading;

namespace DralaDor.Forms
{
    public class Mini_Patcher : ApplicationContext
    {
        #region Fields (9) 

        /// <summary>
        /// Balloon display time in milliseconds, as ShowBalloonTip takes it, shared by every
        /// notice.
        /// </summary>
        const int timeout = 10000;
        private PatchTask patchTask;
        private FTPPatchCreator patchCreator;
        private Stopwatch stopwatch;
        private System.Windows.Forms.NotifyIcon dralaDorIcon;
        private System.Windows.Forms.ContextMenu dralaDorMenu;
        private System.Windows.Forms.MenuItem cancelMI;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created at field initialization, before the constructor sets the UI culture.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mini_Patcher));
        
        #endregion Fields 

        #region Constructors (1) 

        public Mini_Patcher(PatchTask patchTask)
        {
            // Set before InitializeComponent, so the ApplyResources calls load the texts for this
            // culture.
            Thread.CurrentThread.CurrentUICulture = Settings.Default.Language;

            stopwatch = new Stopwatch();

            this.patchTask = patchTask;
            this.patchCreator = new FTPPatchCreator(patchTask.PatchPath, patchTask.OrgPath, 
                patchTask.ModPath, patchTask.PatchingSystem);
            // Handlers are attached before Start runs, so no event raised by the creator is
            // missed.
            this.patchCreator.TooLongFileDetected += new FileTooLongEventHandler(patchCreator_TooLongFileDetected);
            this.patchCreator.Canceled += new EventHandler(patchCreator_Canceled);
            this.patchCreator.Finished += new EventHandler(patchCreator_Finished);
            this.patchCreator.BackupCreationStarted += new EventHandler(patchCreator_BackupCreationStarted);
            this.patchCreator.FtpUploadStarted += new EventHandler(patchCreator_FtpUploadStarted);
            this.patchCreator.FtpFailed += new EventHandler(patchCreator_FtpFailed);
            this.patchCreator.FtpUploadFinished += new EventHandler(patchCreator_FtpUploadFinished);

            this.InitializeComponent();
            // Each call to Start launches another thread that calls patchCreator.Start again, so
            // the constructor's call is the only one.
            this.Start();
        }

        public void Start()
        {
            Thread patchThread = new Thread(start);
            patchThread.Name = "Mini-Patcher";
            // A background thread does not keep the process alive after Application.Exit.
            patchThread.IsBackground = true;
            patchThread.Start();
        }

        private void start()
        {
            this.dralaDorIcon.ShowBalloonTip(
                Mini_Patcher.timeout,
                this.resources.GetString("StartedTitle"),
                String.Format(this.resources.GetString("StartedText"), this.patchTask.Name),
                ToolTipIcon.Info);
            // Restarted here and stopped when backup or upload begins, so the Finished notice
            // reports the time up to that stop.
            this.stopwatch.Restart();
            this.patchCreator.Start();
        }

        #endregion Constructors 

        #region Methods (11) 

        // Private Methods (11) 

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dralaDorIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.dralaDorMenu = new System.Windows.Forms.ContextMenu();
            this.cancelMI = new System.Windows.Forms.MenuItem();
            // 
            // dralaDorIcon
            // 
            this.dralaDorIcon.ContextMenu = this.dralaDorMenu;
            resources.ApplyResources(this.dralaDorIcon, "dralaDorIcon");
            this.dralaDorIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dralaDorIcon_MouseUp);
            // 
            // dralaDorMenu
            // 
            this.dralaDorMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cancelMI});
            this.dralaDorMenu.Name = "dralaDorMenu";
            resources.ApplyResources(this.dralaDorMenu, "dralaDorMenu");
            // 
            // cancelMI
            // 
            this.cancelMI.Name = "cancelMI";
            resources.ApplyResources(this.cancelMI, "cancelMI");
            this.cancelMI.Click += new System.EventHandler(this.cancelMI_Click);
        }

        /// <summary>
        /// Shows the offending path and the limit, then quits the whole run.
        /// </summary>
        private void patchCreator_TooLongFileDetected(object sender, FileTooLongEventArgs e)
        {
            this.dralaDorIcon.ShowBalloonTip(
                Mini_Patcher.timeout,
                this.resources.GetString("TooLongFileDetectedTitle"),
                String.Format(this.resources.GetString("TooLongFileDetectedText"), e.FilePath, e.MaxLength / (Math.Pow(1024, 2))),
                ToolTipIcon.Warning);
            exit();
        }

        private void patchCreator_Canceled(object sender, EventArgs e)
        {
            exit();
        }

        private void patchCreator_Finished(object sender, EventArgs e)
        {
            this.dralaDorIcon.ShowBalloonTip(
                Mini_Patcher.timeout,
                this.resources.GetString("FinishedTitle"),
                String.Format(this.resources.GetString("FinishedText"), this.stopwatch.Elapsed),
                ToolTipIcon.Info);
            exit();
        }

        private void patchCreator_BackupCreationStarted(object sender, EventArgs e)
        {
            // The timing shown by Finished stops at this point and leaves out the backup phase.
            this.stopwatch.Stop();
            this.dralaDorIcon.ShowBalloonTip(
                Mini_Patcher.timeout,
                this.resources.GetString("BackupCreationStartedTitle"),
                this.resources.GetString("BackupCreationStartedText"),
                ToolTipIcon.Info);
        }

        private void patchCreator_FtpUploadStarted(object sender, EventArgs e)
        {
            this.stopwatch.Stop();
            this.dralaDorIcon.ShowBalloonTip(
                Mini_Patcher.timeout,
                this.resources.GetString("FtpUploadStartedTitle"),
                this.resources.GetString("FtpUploadStartedText"),
                ToolTipIcon.Info);
        }

        /// <summary>
        /// Shows the notice and quits: after a failed upload the creator raises no Finished.
        /// </summary>
        private void patchCreator_FtpFailed(object sender, EventArgs e) 
        {
            this.dralaDorIcon.ShowBalloonTip(
                Mini_Patcher.timeout,
                this.resources.GetString("FtpFailedTitle"),
                this.resources.GetString("FtpFailedText"),
                ToolTipIcon.Error);
            exit();
        }

        /// <summary>
        /// Only reports progress and does not exit.
        /// </summary>
        private void patchCreator_FtpUploadFinished(object sender, EventArgs e)
        {
            this.dralaDorIcon.ShowBalloonTip(
                Mini_Patcher.timeout,
                this.resources.GetString("FtpUploadFinishedTitle"),
                this.resources.GetString("FtpUploadFinishedText"),
                ToolTipIcon.Info);
        }

        private void cancelMI_Click(object sender, EventArgs e)
        {
            // This handler does not exit by itself; the run ends through patchCreator_Canceled
            // when the creator raises Canceled.
            this.patchCreator.Cancel();
        }

        private void dralaDorIcon_MouseUp(object sender, MouseEventArgs e)
        {
            // Left clicks open the same menu that a right click shows.
            if (e.Button == MouseButtons.Left)
            {
                // NotifyIcon exposes no public way to open its context menu, so its non-public
                // ShowContextMenu is looked up by reflection and invoked on the clicked icon.
                var mi = typeof(NotifyIcon).GetMethod("ShowContextMenu", BindingFlags.NonPublic | BindingFlags.Instance);
                mi.Invoke(sender, null);
            }
        }

        private void exit()
        {
            // Hiding the icon first removes it from the tray at once instead of leaving it behind
            // until the mouse passes over it.
            this.dralaDorIcon.Visible = false;
            Application.Exit();
        }

        #endregion Methods 
    }
}
