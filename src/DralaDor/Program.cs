/*
 * Entry point with three modes: it opens the main window, runs one saved task through the
 * Mini_Patcher form, or works as a command-line tool that creates or applies a patch. In
 * command-line mode it attaches to the calling console, then parses and validates the arguments.
 * It then starts a patch creator or applier and blocks on a reset event until a completion or
 * failure event fires. The exit code is 0 on success and 1 on any failure or exception.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DralaDor.ProjectSystem;
using System.Security.Permissions;
using DralaDor.PatchingSystem;

namespace DralaDor
{
    static class Program
    {
        /// <summary>
        /// Without arguments the main window opens; the index of a saved task runs that task in
        /// the tray, as its scheduled entry does; anything else is a create or apply command line.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            int taskIndex;
            if (args.Length == 0)
            {
                Application.EnableVisualStyles();
                Application.Run(new Forms.MainForm());
                return 0;
            }
            // The range check keeps the settings lookup in bounds. Any other single argument, such
            // as a negative number or a word, falls through to command-line parsing.
            if (args.Length == 1 && int.TryParse(args[0], out taskIndex) && taskIndex >= 0 && taskIndex < Properties.Settings.Default.Tasks.Count)
            {
                // An inactive task exits with 0 and shows no window.
                if (Properties.Settings.Default.Tasks[taskIndex].Active)
                    Application.Run(new Forms.Mini_Patcher(Properties.Settings.Default.Tasks[taskIndex]));
                return 0;
            }

            // The kernel32 calls are made only on Win32NT platforms.
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            if (windows)
                NativeMethods.AttachConsole(-1);
            try
            {
                Arguments arguments = new Arguments(args);
                // Help is answered before Validate runs, so usage text prints whatever the other
                // arguments are.
                if (arguments.Mode == Constants.Mode.Help)
                {
                    Console.WriteLine(Properties.Resources.Usage);
                    return 0;
                }
                arguments.Validate();
                // Every mode other than Create goes to apply.
                return arguments.Mode == Constants.Mode.Create ? create(arguments) : apply(arguments);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
            finally
            {
                // Runs on every exit path, including help, errors and successful returns, so the
                // console is always detached.
                if (windows)
                    NativeMethods.FreeConsole();
            }
        }

        private static int create(Arguments arguments)
        {
            bool success = false;
            // WaitOne blocks until a handler sets this event. Only Finished sets success, so a
            // too-long file still releases the wait but yields exit code 1.
            var done = new ManualResetEvent(false);
            var patchCreator = new PatchCreator(arguments.OutputFile, arguments.SourceFiles[0], arguments.SourceFiles[1], arguments.PatchingSystem);
            patchCreator.HashCalculated += (sender, e) => Console.WriteLine(Properties.Resources.ConsoleHash, e.FilePath, e.CalculatedHash);
            patchCreator.TooLongFileDetected += (sender, e) => { Console.WriteLine(Properties.Resources.ConsoleTooLongFile, e.FilePath); done.Set(); };
            patchCreator.Finished += (sender, e) => { success = true; Console.WriteLine(Properties.Resources.ConsoleFinished); done.Set(); };
            patchCreator.Start();
            done.WaitOne();
            return success ? 0 : 1;
        }

        private static int apply(Arguments arguments)
        {
            bool success = false;
            var done = new ManualResetEvent(false);
            // A single source file selects the three-argument constructor. Otherwise the first two
            // source files are passed separately.
            var patchApplier = arguments.SourceFiles.Length == 1
                ? new PatchApplier(arguments.SourceFiles[0], arguments.OutputFile, arguments.VerifyFiles)
                : new PatchApplier(arguments.SourceFiles[0], arguments.SourceFiles[1], arguments.OutputFile, arguments.VerifyFiles);
            patchApplier.HashCalculated += (sender, e) => Console.WriteLine(Properties.Resources.ConsoleHash, e.FilePath, e.CalculatedHash);
            // The expected hashes are joined with the Or resource followed by "0x", which prefixes
            // each hash after the first.
            patchApplier.InvalidHashCalculated += (sender, e) => { Console.WriteLine(Properties.Resources.ConsoleInvalidHash, e.FilePath, e.CalculatedHash, string.Join(Properties.Resources.Or + "0x", e.ExpectedHashes)); done.Set(); };
            patchApplier.VerificationFailed += (sender, e) => { Console.WriteLine(Properties.Resources.ConsoleVerificationFailed, arguments.SourceFiles[0]); done.Set(); };
            patchApplier.Finished += (sender, e) => { success = true; Console.WriteLine(Properties.Resources.ConsoleFinished); done.Set(); };
            patchApplier.Start();
            done.WaitOne();
            return success ? 0 : 1;
        }
    }
    /// <summary>
    /// Specifies what the final action taken should take place when all activity has completed.
    /// </summary>
    [Serializable]
    public enum FinalAction
    {
        MainMenu,
        Close,
        Ask
    }
    /// <summary>
    /// kernel32 imports that Main uses to borrow and release the console of the launching process.
    /// </summary>
    static class NativeMethods
    {
        [System.Runtime.InteropServices.DllImport(@"kernel32.dll")]
        internal static extern bool AttachConsole(int dwProcessId);
        [System.Runtime.InteropServices.DllImport(@"kernel32.dll")]
        internal static extern int AllocConsole();
        [System.Runtime.InteropServices.DllImport(@"kernel32.dll")]
        internal static extern bool FreeConsole();
    }
}
