/*
 * Tests of the project system, run against a local Python server that the ProjectServer fixture
 * starts once for this class and reaches by setting the process-wide default web proxy. The wait
 * helper subscribes a callback to a job's finishing event, starts the job and blocks until the
 * event arrives, so every network job is checked through the args it raises. register, list and
 * edit wrap that helper for user creation, list downloads and the three project editors. project
 * builds sample data whose website and description contain & and +. Form code runs through
 * SchedulingTests.runSta on the shared forms thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DralaDor.Forms;
using DralaDor.ProjectSystem;
using DralaDor.Properties;
using Xunit;

namespace DralaDor.Tests
{
    /// <summary>
    /// Starts the project server's replacement (stubs/projectserver.py) on a free local port; the
    /// program's web clients reach it through the default proxy, as http_proxy does at start.
    /// </summary>
    public sealed class ProjectServer : IDisposable
    {
        /// <summary>
        /// A fresh temp folder per fixture, named with a GUID so repeated runs never share a
        /// database; the server keeps db.sqlite here and serves the files written into it, such as
        /// page.html.
        /// </summary>
        public readonly string Files = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dralador-server-" + Guid.NewGuid())).FullName;
        readonly Process process;

        public static string Stubs
        {
            get
            {
                // Walks up from the test binary's folder until some ancestor holds a "stubs"
                // folder; if none does, dir becomes null at the root and the loop throws
                // NullReferenceException.
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "stubs");
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose an unused loopback port; the listener is stopped at once,
            // so the number is only known to be free at the moment of the call.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public ProjectServer()
        {
            int port = FreePort();
            File.WriteAllText(Path.Combine(Files, "page.html"), "<html><body>page</body></html>");
            // python3 gets the script, the port, the database path and the files folder;
            // UseShellExecute must be false for the output redirect that the next line reads.
            process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port {1} --db \"{2}\" --files \"{3}\"", Path.Combine(Stubs, "projectserver.py"), port, Path.Combine(Files, "db.sqlite"), Files)) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line, so no request is sent before that
            // point.
            process.StandardOutput.ReadLine();
            // Every WebRequest without its own proxy now goes to this server, which is why the
            // tests can use example host names that never resolve locally.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            // Only the process is ended; the temp folder stays on disk.
            process.Kill();
        }
    }

    /// <summary>
    /// With IClassFixture all tests here share one server and database, so each test registers its
    /// own user names; a name reused across tests would hit AlreadyExists.
    /// </summary>
    public class ProjectSystemTests : IClassFixture<ProjectServer>
    {
        readonly ProjectServer server;

        public ProjectSystemTests(ProjectServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Starts a job as the forms do and waits for the event that ends it.
        /// </summary>
        static T wait<T>(Action<Action<T>> subscribe, Action start) where T : class
        {
            T result = null;
            var done = new ManualResetEvent(false);
            // The callback stores the args before setting the event, so the read after WaitOne
            // sees them; subscribing before start means a job that finishes quickly is not missed.
            subscribe(e => { result = e; done.Set(); });
            start();
            // A job that never raises its event fails the test after 30 seconds instead of hanging
            // it.
            Assert.True(done.WaitOne(30000));
            return result;
        }

        static UserSession register(string name)
        {
            var creator = new UserCreator(name, "secret");
            // Registration must end with Success; the session is then built with the same fixed
            // password.
            Assert.Equal(ProjectSystem.Constants.MySQLExitCodes.Success, wait<UserCreatorFinishedEventArgs>(h => creator.UserCreatorFinished += (s, e) => h(e), creator.Start).ExitCode);
            return new UserSession(name, "secret");
        }

        static Project[] list(ProjectListDownloader downloader)
        {
            return wait<ProjectListDownloaderFinishedEventArgs>(h => downloader.ProjectListDownloaderFinished += (s, e) => h(e), downloader.Start).Projects;
        }

        static bool edit(ProjectEditor editor)
        {
            // The three editors raise differently named events of the same delegate type, so one
            // handler is attached to whichever event the runtime type offers; an editor of another
            // type gets no handler and wait times out.
            ProjectUpdaterFinishedEventHandler handler = null;
            return wait<ProjectUpdaterFinishedEventArgs>(h =>
            {
                handler = (s, e) => h(e);
                if (editor is ProjectCreator) (editor as ProjectCreator).ProjectCreatorFinished += handler;
                if (editor is ProjectUpdater) (editor as ProjectUpdater).ProjectUpdaterFinished += handler;
                if (editor is ProjectRemover) (editor as ProjectRemover).ProjectRemoverFinished += handler;
            }, editor.Start).ExitCode;
        }

        static Project project(string name, params string[] links)
        {
            // Each link becomes version 1.i.0 described as "v" plus i, so two links give 1.0.0 and
            // 1.1.0.
            return new Project
            {
                Name = name,
                Website = "http://example.org/a&b?c=d+e",
                Description = @"{\rtf1 Description with & and +}",
                Versions = links.Select((link, i) => new ProjectSystem.Version { Major = 1, Minor = i, Build = 0, Description = "v" + i, Link = link }).ToArray()
            };
        }

        [Fact]
        public void RegisterRefusesTakenNamesAndEmptyFields()
        {
            // anna is registered first, so a second request for the same name is refused with
            // AlreadyExists even though the password differs; an empty name yields EmptyField.
            register("anna");
            var taken = new UserCreator("anna", "other");
            Assert.Equal(ProjectSystem.Constants.MySQLExitCodes.AlreadyExists, wait<UserCreatorFinishedEventArgs>(h => taken.UserCreatorFinished += (s, e) => h(e), taken.Start).ExitCode);
            var empty = new UserCreator("", "x");
            Assert.Equal(ProjectSystem.Constants.MySQLExitCodes.EmptyField, wait<UserCreatorFinishedEventArgs>(h => empty.UserCreatorFinished += (s, e) => h(e), empty.Start).ExitCode);
        }

        [Fact]
        public void LoginValidatesThePassword()
        {
            register("bert");
            var session = new UserSession("bert", "secret");
            Assert.True(wait<UserSessionValidationFinishedEventArgs>(h => session.UserSessionValidationFinished += (s, e) => h(e), session.Validate).Valid);
            var wrong = new UserSession("bert", "wrong");
            Assert.False(wait<UserSessionValidationFinishedEventArgs>(h => wrong.UserSessionValidationFinished += (s, e) => h(e), wrong.Validate).Valid);
        }

        [Fact]
        public void KeptLoginIsNotStoredInPlainText()
        {
            try
            {
                Settings.Default.Username = "fritz";
                Settings.Default.Password = "kept secret";
                Settings.Default.Save();
                // Every user.config under LocalApplicationData is read, as the file's exact folder
                // is not computed; the checks pass when any of them holds the name and none holds
                // the password text.
                string[] configs = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories).Select(File.ReadAllText).ToArray();
                Assert.Contains(configs, config => config.Contains("fritz"));
                Assert.DoesNotContain(configs, config => config.Contains("kept secret"));
                Settings.Default.Reload();
                // After Reload, a new MainForm builds its session from the saved settings, and the
                // password must read back as typed, so it is stored in a reversible form.
                SchedulingTests.runSta(() => Assert.Equal("kept secret", ((UserSession)SchedulingTests.field(new MainForm(), "userSession")).Password));
            }
            finally
            {
                // Reset runs even on failure so the kept login does not leak into other tests.
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void PublishedProjectShowsAsEntered()
        {
            UserSession carl = register("carl");
            Project entered = project("Carl's hack", "http://projects.example/page.html", "http://projects.example/other.ips");
            Assert.True(edit(new ProjectCreator(entered, carl)));

            Project shown = list(new ProjectListDownloader()).Single(p => p.Name == entered.Name);
            Assert.Equal("carl", shown.Author);
            Assert.Equal(entered.Website, shown.Website);
            Assert.Equal(entered.Description, shown.Description);
            // Versions come back newest first: 1.1.0 before 1.0.0, though they were entered in
            // ascending order.
            Assert.Equal(new[] { "1.1.0", "1.0.0" }, shown.Versions.Select(v => v.VersionNumber.ToString()));
            Assert.Equal(entered.Versions.Select(v => v.Link), shown.Versions.Select(v => v.Link));
        }

        [Fact]
        public void MyProjectsCanBeEditedAndDeletedOnlyByTheirAuthor()
        {
            UserSession dora = register("dora"), emil = register("emil");
            Assert.True(edit(new ProjectCreator(project("Dora's"), dora)));
            Assert.True(edit(new ProjectCreator(project("Emil's"), emil)));

            // dora's list holds only her project, although emil's exists too, as Single proves.
            Project mine = list(new MyProjectListDownloader(dora)).Single();
            Assert.Equal("Dora's", mine.Name);
            mine.Description = "changed";
            // emil is not the author, so his update returns false and the change is not stored;
            // the same object then succeeds for dora.
            Assert.False(edit(new ProjectUpdater(mine, emil)));
            Assert.True(edit(new ProjectUpdater(mine, dora)));
            Assert.Equal("changed", list(new MyProjectListDownloader(dora)).Single().Description);

            Assert.False(edit(new ProjectRemover(mine, emil)));
            Assert.True(edit(new ProjectRemover(mine, dora)));
            Assert.Empty(list(new MyProjectListDownloader(dora)));
            // emil's project survives dora's delete and his own failed attempt on hers.
            Assert.Single(list(new MyProjectListDownloader(emil)));
        }

        [Fact]
        public void EditedVersionsKeepTheirOwnValues()
        {
            Project edited = project("Edited", "a", "b", "c");
            SchedulingTests.runSta(() =>
            {
                var tab = new MainForm.EditProjectTab(new MainForm(), edited);
                var versions = (ComboBox)SchedulingTests.field(tab, "versionComboBox");
                Action<string> click = handler => tab.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { null, EventArgs.Empty });
                // The versions list 1.0.0 a, 1.1.0 b and 1.2.0 c; the expected result shows index
                // 1 is 1.1.0, which the remove button deletes, leaving the other two newest first.
                versions.SelectedIndex = 1;
                click("editProjectRemoveVersionButton_Click");
                Assert.Equal(new[] { "1.2.0 v2 c", "1.0.0 v0 a" }, edited.Versions.Select(v => v.VersionNumber + " " + v.Description + " " + v.Link));

                // An emptied box and a number too long for an int read as 0.
                ((TextBox)SchedulingTests.field(tab, "majorTextBox")).Text = "";
                ((TextBox)SchedulingTests.field(tab, "minorTextBox")).Text = "99999999999";
                // Reselecting writes the boxes into the edited version: both the empty text and
                // 99999999999, which overflows an int, become 0, and build was already 0, giving
                // 0.0.0.
                versions.SelectedIndex = 1;
                Assert.Equal("0.0.0", edited.Versions[0].VersionNumber.ToString());

                // Add keeps what was typed for the selected version.
                ProjectSystem.Version selected = edited.Versions[1];
                ((TextBox)SchedulingTests.field(tab, "versionLinkTextBox")).Text = "typed";
                // Add first stores the typed link into the selected version, Versions[1].
                click("addVersionButton_Click");
                Assert.Equal("typed", selected.Link);

                // Only the digits 0 to 9 are typed.
                var box = new TypedTextBox();
                Assert.True(box.Type('7'));
                Assert.False(box.Type('\u0663'));
            });
        }

        class TypedTextBox : NumericTextBox
        {
            public bool Type(char key)
            {
                var e = new KeyPressEventArgs(key);
                // OnKeyPress is protected, hence this subclass; a key is accepted when the handler
                // leaves Handled false.
                OnKeyPress(e);
                return !e.Handled;
            }
        }

        [Fact]
        public void DownloadsTellPagesFilesAndZipsApart()
        {
            // Demo is not created by these tests; it is found by name in the list the server
            // returns.
            Project demo = list(new ProjectListDownloader()).Single(p => p.Name == "Demo");
            string target = Path.Combine(server.Files, "downloads");
            Func<string, ProjectDownloader.Download> download = link =>
            {
                var downloader = new ProjectDownloader(demo, new ProjectSystem.Version { Major = 2, Link = link });
                // Redirects the save path to target/Name/Version plus the downloaded extension;
                // with Major 2 and minor and build left 0, demo.ips lands at
                // downloads/Demo/2.0.0.ips, as checked below.
                downloader.DownloadFinished += (s, e) => e.DownloadPath = Path.Combine(target, e.Project.Name, e.Version.VersionNumber + Path.GetExtension(e.DownloadPath));
                // The runtime type of Download tells a web page, a single file and an unpacked zip
                // apart.
                return wait<ProjectDownloaderFinishedEventArgs>(h => downloader.Finished += (s, e) => h(e), downloader.Start).Download;
            };

            // An HTML page is reported as a Website carrying its URL, not saved as a file.
            Assert.Equal("http://projects.example/page.html", ((ProjectDownloader.Website)download("http://projects.example/page.html")).Url);
            FileInfo file = ((ProjectDownloader.FileDownload)download("http://projects.example/demo.ips")).File;
            Assert.Equal(Path.Combine(target, "Demo", "2.0.0.ips"), file.FullName);
            Assert.Equal(File.ReadAllBytes(Path.Combine(server.Files, "demo.ips")), File.ReadAllBytes(file.FullName));
            FileInfo[] entries = ((ProjectDownloader.ZipDownload)download("http://projects.example/demo.zip")).FileEntries;
            // The zip's two entries are sorted before comparing, so extraction order does not
            // matter.
            Assert.Equal(new[] { "demo.ips", "readme.txt" }, entries.Select(f => f.Name).OrderBy(n => n));

            var missing = new ProjectDownloader(demo, new ProjectSystem.Version { Link = "http://projects.example/missing.ips" });
            // A file the server lacks raises DownloadFailed rather than Finished.
            Assert.NotNull(wait<EventArgs>(h => missing.DownloadFailed += (s, e) => h(e), missing.Start));
        }

        [Fact]
        public void UnreachableServerReportsTheFailure()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // A freshly freed port has no listener, so every request through this proxy fails to
            // connect.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ProjectServer.FreePort());
            try
            {
                var downloader = new ProjectListDownloader();
                Assert.NotNull(wait<EventArgs>(h => downloader.DownloadFailed += (s, e) => h(e), downloader.Start));
                var creator = new UserCreator("gina", "secret");
                // UserCreator reports the same kind of failure through its own ConnectionFailed
                // event.
                Assert.NotNull(wait<EventArgs>(h => creator.ConnectionFailed += (s, e) => h(e), creator.Start));
            }
            finally
            {
                // The proxy is process-wide, so it is restored for the tests that still need the
                // fixture's server.
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
