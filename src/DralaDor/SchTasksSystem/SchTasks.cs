/*
 * Builds Windows Task Scheduler entries by running the schtasks tool with a hidden window and
 * captured output. A Folder tree collects tasks, and Create walks it depth first, giving each task
 * the backslash-joined path of its folders. Delete works the other way: it lists all tasks as CSV
 * and removes each one under a folder path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DralaDor.SchTasksSystem.TimeSchedulers;

namespace DralaDor.SchTasksSystem
{
    /// <summary>
    /// Registers tasks with the Windows Task Scheduler through its command-line tool, schtasks.
    /// </summary>
    public static class SchTasks
    {
        private const string program = "schtasks";

        /// <summary>
        /// A folder of the Task Scheduler with its tasks and sub-folders.
        /// </summary>
        public class Folder
        {
            public string Name { get; private set; }
            public List<Folder> SubFolders { get; private set; }
            public List<Task> Tasks { get; private set; }

            /// <summary>
            /// Returns null when no direct sub-folder has that name.
            /// </summary>
            public Folder this[string name]
            {
                get { return SubFolders.Find(folder => folder.Name == name); }
            }

            public Folder(string name)
            {
                Name = name;
                SubFolders = new List<Folder>();
                Tasks = new List<Task>();
            }

            /// <summary>
            /// Registers every task of the folder tree under its path.
            /// </summary>
            public void Create()
            {
                // The root's path is its own name and each level appends "\" and the sub-folder
                // name, so a task in sub-folder B of root A goes to A\B.
                create(Name);
            }

            private void create(string path)
            {
                foreach (Task task in Tasks)
                    task.Create(path);
                foreach (Folder subFolder in SubFolders)
                    subFolder.create(path + "\\" + subFolder.Name);
            }
        }

        /// <summary>
        /// A task that runs the executable with its arguments and index on its schedule.
        /// </summary>
        public class Task
        {
            private string name;
            private string executablePath;
            private string arguments;
            private TimeScheduler timeScheduler;
            private int index;

            public Task(string name, string executablePath, string arguments, TimeScheduler timeScheduler, int index)
            {
                this.name = name;
                this.executablePath = executablePath;
                this.arguments = arguments;
                this.timeScheduler = timeScheduler;
                this.index = index;
            }

            internal void Create(string path)
            {
                // The executable is wrapped in escaped quotes because the whole command sits
                // inside the quoted /TR value; TrimEnd drops the space left by empty arguments.
                // With arguments "-a" and index 3 the command ends in "-a 3".
                string command = ("\\\"" + executablePath + "\\\" " + arguments).TrimEnd() + " " + index;
                // /F replaces a task of the same name instead of failing.
                run(string.Format("/Create /F /TN \"{0}\\{1}\" /TR \"{2}\" {3}", path, name, command, timeScheduler.GetSchTasksArguments()));
            }
        }

        /// <summary>
        /// Removes every task under the given folder path.
        /// </summary>
        public static void Delete(string path)
        {
            // Listed names start with a backslash, so path A gives "\A\", matching tasks inside A
            // and its sub-folders but not in a folder named AB.
            string prefix = "\\" + path + "\\";
            foreach (string line in run("/Query /FO CSV /NH").Split('\n'))
            {
                // /NH leaves out the header row; the first CSV field is the task name.
                string taskName = line.Split(',')[0].Trim().Trim('"');
                if (taskName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    run("/Delete /F /TN \"" + taskName + "\"");
            }
        }

        private static string run(string arguments)
        {
            var startInfo = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (Process process = Process.Start(startInfo))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the child
                // process.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
