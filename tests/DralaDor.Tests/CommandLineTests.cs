/*
 * Runs the built DralaDor.exe as a separate process under mono and checks its exit codes and
 * printed messages, and checks the usage errors that Arguments.Validate raises. One test makes a
 * UPS patch from two small files, applies it and compares, then uses a wrong original to see
 * verification fail and -s let it through.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace DralaDor.Tests
{
    public class CommandLineTests
    {
        /// <summary>
        /// Standard output and error are joined so a test can search either; the exit code is
        /// returned.
        /// </summary>
        static int run(string arguments, out string output)
        {
            var startInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DralaDor.exe") + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(startInfo))
            {
                output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void CreateThenApplyRebuildsTheModifiedFile()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string org = Path.Combine(dir, "org.bin"), mod = Path.Combine(dir, "mod.bin"), patch = Path.Combine(dir, "p.ups"), target = Path.Combine(dir, "out.bin");
            File.WriteAllBytes(org, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            // The modified data changes byte 1 from 2 to 9 and adds a ninth byte, so the patch
            // must both alter and grow the file.
            File.WriteAllBytes(mod, new byte[] { 1, 9, 3, 4, 5, 6, 7, 8, 10 });
            string output;

            Assert.Equal(0, run("-c ups \"" + org + "\" \"" + mod + "\" -o \"" + patch + "\"", out output));
            Assert.Equal(0, run("-a \"" + patch + "\" \"" + org + "\" -o \"" + target + "\"", out output));
            Assert.Equal(File.ReadAllBytes(mod), File.ReadAllBytes(target));

            // A wrong original fails verification, unless -s turns it off.
            File.WriteAllBytes(org, new byte[] { 7, 7, 7, 7, 7, 7, 7, 7 });
            Assert.NotEqual(0, run("-a \"" + patch + "\" \"" + org + "\" -o \"" + target + "\"", out output));
            // The failure output only has to contain a "0x"-prefixed hexadecimal value.
            Assert.Contains("0x", output);
            Assert.Equal(0, run("-s -a \"" + patch + "\" \"" + org + "\" -o \"" + target + "\"", out output));
        }

        [Fact]
        public void ValidateReportsEachUsageError()
        {
            string file = Path.GetTempFileName(), missing = file + ".missing";
            // Each call splits the text on spaces, runs Validate and requires an exception whose
            // message equals the given resource text.
            Action<string, string> fails = (arguments, message) =>
                Assert.Equal(message, Assert.ThrowsAny<Exception>(() => new Arguments(arguments.Split(' ')).Validate()).Message);

            fails("-a", Properties.Resources.NoFileGiven);
            // Three files with -a are one more than allowed.
            fails("-a " + file + " " + file + " " + file + " -o " + file, Properties.Resources.TooManyFiles);
            fails("-a " + file, Properties.Resources.NoOutputFileGiven);
            fails("-c ips " + file + " " + file, Properties.Resources.NoOutputFileGiven);
            // A file with no mode switch is invalid syntax.
            fails(file + " -o " + file, Properties.Resources.InvalidSyntax);
            fails("-c zip " + file, string.Format(Properties.Resources.InvalidPatchingSystem, "zip"));
            fails("-a " + missing + " -o " + file, string.Format(Properties.Resources.FileIOError, missing));
        }

        [Fact]
        public void HelpAndUsageErrorsArePrinted()
        {
            string output;
            Assert.Equal(0, run("-h", out output));
            Assert.Contains("-c", output);

            // An unknown switch gives a non-zero exit code and the InvalidSwitch message with the
            // switch filled in.
            Assert.NotEqual(0, run("-x", out output));
            Assert.Contains(string.Format(Properties.Resources.InvalidSwitch, "-x"), output);
        }
    }
}
