using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace DralaDor.Tests
{
    public class CommandLineTests
    {
        static int run(string arguments, out string output)
        {
            var startInfo = new ProcessStartInfo("mono", "\"" + typeof(Arguments).Assembly.Location + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(startInfo))
            {
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void CreateThenApplyRebuildsTheModifiedFile()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string org = Path.Combine(dir, "org.bin"), mod = Path.Combine(dir, "mod.bin"), patch = Path.Combine(dir, "p.ips"), target = Path.Combine(dir, "out.bin");
            File.WriteAllBytes(org, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            File.WriteAllBytes(mod, new byte[] { 1, 9, 3, 4, 5, 6, 7, 8, 10 });
            string output;

            Assert.Equal(0, run("-c ips \"" + org + "\" \"" + mod + "\" -o \"" + patch + "\"", out output));
            Assert.Equal(0, run("-a \"" + patch + "\" \"" + org + "\" -o \"" + target + "\"", out output));
            Assert.Equal(File.ReadAllBytes(mod), File.ReadAllBytes(target));
        }

        [Fact]
        public void HelpAndUsageErrorsArePrinted()
        {
            string output;
            Assert.Equal(0, run("-h", out output));
            Assert.Contains("-c", output);

            Assert.NotEqual(0, run("-x", out output));
            Assert.Contains(string.Format(Properties.Resources.InvalidSwitch, "-x"), output);
        }
    }
}
