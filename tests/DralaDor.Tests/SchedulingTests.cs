/*
 * Tests of the options dialog, scheduled tasks, the program's scheduled run, backups and FTP
 * upload. Each instance gets its own temp folder with two small binaries, org.bin and mod.bin,
 * that differ at the third byte and in length, and resets the user settings before and after.
 * Forms run through runSta, which queues actions onto one background STA thread and rethrows their
 * exceptions on the test thread. Test parallelization is off for the whole assembly because
 * settings, environment variables and the default proxy are shared by the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DralaDor.Forms;
using DralaDor.PatchingSystem;
using DralaDor.PatchingSystem.FTP;
using DralaDor.Properties;
using DralaDor.SchTasksSystem.TimeSchedulers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DralaDor.Tests
{
    /// <summary>
    /// Options, scheduled tasks through the schtasks stand-in, the tray patcher, backup and FTP
    /// upload; the forms need a display (the tests run under xvfb-run).
    /// </summary>
    public class SchedulingTests : IDisposable
    {
        /// <summary>
        /// A GUID-named temp folder per test instance keeps the task stores and patch files of
        /// different tests apart.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dralador-tasks-" + Guid.NewGuid())).FullName;
        readonly string org, mod;

        public SchedulingTests()
        {
            org = Path.Combine(dir, "org.bin");
            mod = Path.Combine(dir, "mod.bin");
            File.WriteAllBytes(org, new byte[] { 1, 2, 3, 4, 5, 6 });
            File.WriteAllBytes(mod, new byte[] { 1, 2, 9, 4, 5, 6, 7 });
            // Reset keeps Tasks and other settings saved by an earlier test from leaking into this
            // one.
            Settings.Default.Reset();
        }

        public void Dispose()
        {
            Settings.Default.Reset();
        }

        internal static object field(object owner, string name)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null and
            // the call throw NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs the action on the one thread all forms of the tests share, as Mono's Windows
        /// Forms keeps to the thread that first used it.
        /// </summary>
        static readonly System.Collections.Concurrent.BlockingCollection<Action> uiQueue = new System.Collections.Concurrent.BlockingCollection<Action>();
        static readonly Thread uiThread = startUiThread();

        static Thread startUiThread()
        {
            // The thread runs queued actions in order for the life of the process; as a background
            // thread it does not keep the test host alive, and the apartment state is set before
            // Start, where it must be.
            var thread = new Thread(() => { foreach (Action action in uiQueue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        internal static void runSta(Action action)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            // The exception is caught so done is always set and the thread keeps serving later
            // actions.
            uiQueue.Add(() => { try { action(); } catch (Exception e) { error = e; } done.Set(); });
            Assert.True(done.WaitOne(60000));
            // The caught exception is wrapped as the inner one, keeping its stack trace for the
            // report.
            if (error != null) throw new Exception("on the forms' thread", error);
        }

        [Fact]
        public void OptionsRegistersEveryTaskWithTheSchedulerAndSavesThem()
        {
            string store = Path.Combine(dir, "schtasks.json");
            // The store starts with one earlier task in the program's task folder and one in
            // another folder; the assertions below expect the first replaced by nightly and the
            // second kept.
            File.WriteAllText(store, "{\"\\\\selrolor\\\\QUADAVO-Patcher\\\\old\": {}, \"\\\\other\\\\keep\": {}}");
            Environment.SetEnvironmentVariable("DRALADOR_SCHTASKS", store);
            // The stubs folder goes first on PATH, so any tool looked up there is found before a
            // system copy.
            Environment.SetEnvironmentVariable("PATH", ProjectServer.Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

            runSta(() =>
            {
                var form = new OptionsForm(1);
                form.Show();
                var comboBox = (ComboBox)field(form, "patchTaskComboBox");
                // The last entry is the add-task entry, as the delete test's expected items show;
                // selecting it creates the first task tab.
                comboBox.SelectedIndex = comboBox.Items.Count - 1;
                object tab = ((IList)field(form, "patchTaskTabs"))[0];
                ((TextBox)field(tab, "nameTextBox")).Text = "nightly";
                ((MaskedTextBox)field(tab, "timeTextBox")).Text = "22:30";
                ((RadioButton)field(tab, "weeklyRadioButton")).Checked = true;
                ((ComboBox)field(tab, "weeklyComboBox")).SelectedIndex = 3;

                // Without the files the task is invalid and OK keeps the dialog open.
                form.DialogResult = DialogResult.OK;
                // Closing with OK while the task is invalid shows the error label and cancels the
                // close, leaving the form alive.
                form.Close();
                Assert.True(((Label)field(form, "errorLabel")).Visible);
                Assert.False(form.IsDisposed);

                ((TextBox)field(tab, "orgTextBox")).Text = org;
                ((TextBox)field(tab, "modTextBox")).Text = mod;
                ((TextBox)field(tab, "patchTextBox")).Text = Path.Combine(dir, "nightly.ups");
                ((RadioButton)field(tab, "upsRadioButton")).Checked = true;
                // The task's earlier patch is left as it is by the check of its path.
                File.WriteAllBytes(Path.Combine(dir, "nightly.ups"), new byte[] { 7, 8, 9 });
                form.DialogResult = DialogResult.OK;
                // With valid paths the same close goes through and disposes the form.
                form.Close();
                Assert.True(form.IsDisposed);
                Assert.Equal(new byte[] { 7, 8, 9 }, File.ReadAllBytes(Path.Combine(dir, "nightly.ups")));

                var reopened = new OptionsForm(1);
                // A new dialog reads the saved settings, so the saved task appears first in its
                // list.
                Assert.Equal("nightly", ((ComboBox)field(reopened, "patchTaskComboBox")).Items[0]);
            });

            var tasks = new JavaScriptSerializer().Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(store));
            Assert.Equal(new[] { "\\other\\keep", "\\selrolor\\QUADAVO-Patcher\\nightly" }, new SortedSet<string>(tasks.Keys));
            Dictionary<string, string> task = tasks["\\selrolor\\QUADAVO-Patcher\\nightly"];
            // The command quotes the executable and passes the task's index, 0 here; the
            // scheduled-run test calls the entry point the same way.
            Assert.Equal("\"" + Application.ExecutablePath + "\" 0", task["command"]);
            Assert.Equal("/SC WEEKLY /D WED /ST 22:30", task["schedule"]);

            PatchTask saved = Settings.Default.Tasks[0];
            Assert.Equal(new object[] { "nightly", PatchingSystem.Constants.PatchingSystem.UPS, DayOfWeek.Wednesday }, new object[] { saved.Name, saved.PatchingSystem, ((WeeklyTimeScheduler)saved.TimeScheduler).DayOfWeek });
        }

        [Fact]
        public void DeletingATaskRemovesItsOwnEntry()
        {
            // Two tasks share the name "x", so deleting by name would hit the first; deleting
            // index 2 must leave x, y and the add entry.
            Settings.Default.Tasks = new List<PatchTask>
            {
                new PatchTask(true, "x", org, mod, "p", PatchingSystem.Constants.PatchingSystem.IPS, new DailyTimeScheduler("7:05")),
                new PatchTask(true, "y", org, mod, "p", PatchingSystem.Constants.PatchingSystem.IPS, new DailyTimeScheduler("7:05")),
                new PatchTask(true, "x", org, mod, "p", PatchingSystem.Constants.PatchingSystem.IPS, new DailyTimeScheduler("7:05"))
            };
            runSta(() =>
            {
                var form = new OptionsForm(1);
                var comboBox = (ComboBox)field(form, "patchTaskComboBox");
                var tabs = (IList)field(form, "patchTaskTabs");
                comboBox.SelectedIndex = 2;
                object deleted = tabs[2];
                deleted.GetType().GetMethod("deleteButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(deleted, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "x", "y", OptionsFormStrings.AddTask }, comboBox.Items.Cast<string>());
                Assert.Equal(2, tabs.Count);
                form.Dispose();
            });
        }

        [Fact]
        public void ScheduledRunCreatesTheTasksPatchAndItsBackup()
        {
            string patch = Path.Combine(dir, "task.rhrps"), backups = Directory.CreateDirectory(Path.Combine(dir, "backups")).FullName;
            Settings.Default.AutoBackup = true;
            Settings.Default.BackupPath = backups;
            Settings.Default.Tasks = new List<PatchTask>
            {
                new PatchTask(true, "active", org, mod, patch, PatchingSystem.Constants.PatchingSystem.RHRPS, new DailyTimeScheduler("08:00")),
                new PatchTask(false, "inactive", org, mod, patch + ".inactive", PatchingSystem.Constants.PatchingSystem.IPS, new DailyTimeScheduler("09:00"))
            };
            // The program's Main is found as the entry point of the assembly that defines
            // Arguments and is invoked with a task index, as the scheduler would.
            MethodInfo main = typeof(Arguments).Assembly.EntryPoint;

            runSta(() => Assert.Equal(0, main.Invoke(null, new object[] { new[] { "1" } })));
            // Index 1 is the inactive task, so its run writes no patch file.
            Assert.False(File.Exists(patch + ".inactive"));

            runSta(() => Assert.Equal(0, main.Invoke(null, new object[] { new[] { "0" } })));
            Assert.Equal(PatchingSystem.Constants.PatchingSystem.RHRPS, PatchingSystem.Utilities.VerifyPatchFile(patch));
            string backup = Assert.Single(Directory.GetFiles(backups));
            // The backup name starts with the patch's base name and a space and keeps its
            // extension, holding the same bytes as the patch.
            Assert.StartsWith("task ", Path.GetFileName(backup));
            Assert.EndsWith(".rhrps", backup);
            Assert.Equal(File.ReadAllBytes(patch), File.ReadAllBytes(backup));
        }

        [Fact]
        public void CreatedPatchIsUploadedWithItsFoldersAndBackupCopy()
        {
            string root = Directory.CreateDirectory(Path.Combine(dir, "ftp")).FullName;
            int port = ProjectServer.FreePort();
            // pyftpdlib serves root on loopback with write access for user "up" with password
            // "load".
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -u up -P load -d \"{1}\"", port, root)) { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // A fixed wait gives the server time to start listening; nothing checks that it
                // did.
                Thread.Sleep(1500);
                Settings.Default.FTPUpload = true;
                Func<string, List<string>> create = password =>
                {
                    Settings.Default.FTPInfos = new FTPUploadInformations("127.0.0.1", port, "up", password, "/patches/v1/", true);
                    var events = new List<string>();
                    var done = new ManualResetEvent(false);
                    var creator = new FTPPatchCreator(Path.Combine(dir, "up.ips"), org, mod, PatchingSystem.Constants.PatchingSystem.IPS);
                    // Each folder the creator makes is recorded by URL, so the order of creation
                    // can be asserted.
                    creator.FtpFolderCreated += (s, e) => events.Add(e.Path);
                    creator.FtpFailed += (s, e) => { events.Add("failed"); done.Set(); };
                    creator.Finished += (s, e) => { events.Add("finished"); done.Set(); };
                    creator.Start();
                    Assert.True(done.WaitOne(60000));
                    return events;
                };

                // Folders are made parent first, then the Backup subfolder, and finished comes
                // last; the uploaded file matches the local patch and a copy lands in Backup.
                Assert.Equal(new[] { "ftp://127.0.0.1:" + port + "/patches", "ftp://127.0.0.1:" + port + "/patches/v1", "ftp://127.0.0.1:" + port + "/patches/v1/Backup", "finished" }, create("load"));
                Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "up.ips")), File.ReadAllBytes(Path.Combine(root, "patches", "v1", "up.ips")));
                Assert.True(File.Exists(Path.Combine(root, "patches", "v1", "Backup", "up.ips")));

                // With the wrong password the first event is the failure, before any folder is
                // made.
                Assert.Equal("failed", create("wrong")[0]);
            }
            finally
            {
                // The server is killed even when an assertion fails, so its port and process do
                // not outlive the test.
                server.Kill();
            }
        }

        [Fact]
        public void SchedulesBecomeSchTasksArgumentsAndSurviveTheSettings()
        {
            var tasks = new List<PatchTask>
            {
                new PatchTask(true, "d", org, mod, "p", PatchingSystem.Constants.PatchingSystem.IPS, new DailyTimeScheduler("7:05")),
                new PatchTask(true, "w", org, mod, "p", PatchingSystem.Constants.PatchingSystem.UPS, new WeeklyTimeScheduler("23:59", DayOfWeek.Sunday)),
                new PatchTask(false, "s", org, mod, "p", PatchingSystem.Constants.PatchingSystem.RHRPS, new SingleTimeScheduler("12:00", new DateTime(2027, 3, 4))),
                new PatchTask(true, "m", org, mod, "p", PatchingSystem.Constants.PatchingSystem.IPS, new MonthlyTimeScheduler("00:00", 31))
            };
            Settings.Default.Tasks = tasks;
            // Save then Reload sends the schedulers through the settings storage and back, which
            // the second comparison checks.
            Settings.Default.Save();
            Settings.Default.Reload();

            // Daily "7:05" is padded to 07:05, the one-off date is written month before day with
            // two digits each, and the monthly day 31 passes through as given.
            var expected = new[] { "/SC DAILY /ST 07:05", "/SC WEEKLY /D SUN /ST 23:59", "/SC ONCE /SD 03/04/2027 /ST 12:00", "/SC MONTHLY /D 31 /ST 00:00" };
            Assert.Equal(expected, tasks.ConvertAll(task => task.TimeScheduler.GetSchTasksArguments()));
            Assert.Equal(expected, Settings.Default.Tasks.ConvertAll(task => task.TimeScheduler.GetSchTasksArguments()));
            Assert.Equal(new[] { "d", "w", "s", "m" }, Settings.Default.Tasks.ConvertAll(task => task.Name));
            Assert.False(Settings.Default.Tasks[2].Active);
            // Hour 25 is out of range and rejected with FormatException.
            Assert.Throws<FormatException>(() => new DailyTimeScheduler("25:00"));
        }
    }
}
