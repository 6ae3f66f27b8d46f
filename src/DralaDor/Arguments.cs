/*
 * Holds the command-line options for creating or applying a patch: a mode, a patching system, one
 * or two source files, an output path and whether files are verified. The string-array constructor
 * fills these by walking the arguments once, while the other constructors take values directly.
 * Validate is meant to run after construction and throws on the first problem it finds, checking
 * file counts, then what the chosen mode requires, then file access.
 */
using System;
using System.Collections.Generic;
using DralaDor.PatchingSystem;

namespace DralaDor
{
    public class Arguments
    {
        private Constants.Mode mode;
        private DralaDor.PatchingSystem.Constants.PatchingSystem patchingSystem;
        private string[] sourceFiles;
        private string outputFile;
        private bool verifyFiles;

        public Constants.Mode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public DralaDor.PatchingSystem.Constants.PatchingSystem PatchingSystem
        {
            get { return patchingSystem; }
            set { patchingSystem = value; }
        }

        public string[] SourceFiles
        {
            get { return sourceFiles; }
            set { sourceFiles = value; }
        }

        public string OutputFile
        {
            get { return outputFile; }
            set { outputFile = value; }
        }

        public bool VerifyFiles
        {
            get { return verifyFiles; }
            set { verifyFiles = value; }
        }

        public Arguments()
        {
            mode = Constants.Mode.None;
            patchingSystem = DralaDor.PatchingSystem.Constants.PatchingSystem.Null;
            sourceFiles = new string[0];
            outputFile = "";
            // Verification is on unless the s switch turns it off in the parsing constructor.
            verifyFiles = true; // Default to validation on
        }

        /// <summary>
        /// Stores the given array as is, without copying it.
        /// </summary>
        public Arguments(Constants.Mode mode, DralaDor.PatchingSystem.Constants.PatchingSystem patchingSystem, string[] sourceFiles, string outputFile, bool verifyFiles)
        {
            this.mode = mode;
            this.patchingSystem = patchingSystem;
            this.sourceFiles = sourceFiles;
            this.outputFile = outputFile;
            this.verifyFiles = verifyFiles;
        }

        /// <summary>
        /// Copies the list into an array through ToArray and then delegates to the array
        /// constructor.
        /// </summary>
        public Arguments(Constants.Mode mode, DralaDor.PatchingSystem.Constants.PatchingSystem patchingSystem, List<string> sourceFiles, string outputFile, bool verifyFiles)
            : this(mode, patchingSystem, sourceFiles.ToArray(), outputFile, verifyFiles)
        {
        }

        /// <summary>
        /// Example: the switches c and o, each followed by a value, plus two plain arguments give
        /// Create mode, the named system, that output path and two source files in the order given.
        /// </summary>
        public Arguments(string[] args)
        {
            mode = Constants.Mode.None;
            patchingSystem = DralaDor.PatchingSystem.Constants.PatchingSystem.Null;
            outputFile = "";
            var passedFiles = new List<string>();
            verifyFiles = true; // Default to validation on

            for (int i = 0; i < args.Length; i++)
            {
                // Whether an argument counts as a switch, and its text, come from Utilities; any
                // argument that is not a switch becomes a source file.
                if (Utilities.IsSwitch(args[i]))
                {
                    switch (Utilities.GetSwitchText(args[i]))
                    {
                        case "c":
                            mode = Constants.Mode.Create;
                            // Consumes the next argument as the patching system name, matched
                            // case-insensitively; without one, Validate reports it missing.
                            if (++i < args.Length && !Enum.TryParse(args[i], true, out patchingSystem))
                                throw new ArgumentException(string.Format(Properties.Resources.InvalidPatchingSystem, args[i]));
                            break;
                        case "a":
                            // Unlike c and o, the a switch consumes no following argument, and
                            // when several mode switches appear, the last one sets the mode.
                            mode = Constants.Mode.Apply;
                            break;
                        case "o":
                            // Consumes the next argument as the output path; a repeated o keeps
                            // the last one, and without one Validate reports it missing.
                            outputFile = ++i < args.Length ? args[i] : "";
                            break;
                        case "s":
                            // Turns verification off; repeating s has no further effect.
                            verifyFiles = false;
                            break;
                        case "h":
                            // Stops parsing at once, so arguments after h are never examined and
                            // the source-file list is not built.
                            mode = Constants.Mode.Help;
                            return;
                        default:
                            // Any unrecognised switch text stops parsing, and the message shows
                            // the full argument.
                            throw new ArgumentException(string.Format(Properties.Resources.InvalidSwitch, args[i]));
                    }
                }
                else
                {
                        passedFiles.Add(args[i]);
                }
            }
            sourceFiles = passedFiles.ToArray();
        }

        public void Validate()
        {
            // Validates this instance through the static overload.
            Validate(this);
        }

        public static void Validate(Arguments arguments)
        {
            // Only one or two source files are accepted, so three throw here and zero throw on the
            // next check.
            if (arguments.SourceFiles.Length > 2)
                throw new ArgumentException(Properties.Resources.TooManyFiles);

            if (arguments.SourceFiles.Length == 0)
                throw new ArgumentException(Properties.Resources.NoFileGiven);

            switch (arguments.Mode)
            {
                case Constants.Mode.Apply:
                    if (string.IsNullOrEmpty(arguments.OutputFile))
                        throw new ArgumentException(Properties.Resources.NoOutputFileGiven);

                    // With a single source file, the output must allow ReadWrite; with two, Write
                    // is enough. OpenOrCreate is used, so the output path need not exist yet.
                    if (false == DralaDor.PatchingSystem.Utilities.CheckFilePermissions(arguments.SourceFiles.Length == 1 ? System.IO.FileAccess.ReadWrite : System.IO.FileAccess.Write, arguments.OutputFile, System.IO.FileMode.OpenOrCreate))
                        throw new UnauthorizedAccessException(string.Format(Properties.Resources.FileIOError, arguments.OutputFile));
                    break;
                case Constants.Mode.Create:
                    // Null is the default, so Create mode fails here when c had no valid following
                    // argument.
                    if (arguments.PatchingSystem == DralaDor.PatchingSystem.Constants.PatchingSystem.Null)
                        throw new ArgumentException(Properties.Resources.NoPatchingSystemGiven);

                    if (string.IsNullOrEmpty(arguments.OutputFile))
                        throw new ArgumentException(Properties.Resources.NoOutputFileGiven);

                    if (false == DralaDor.PatchingSystem.Utilities.CheckFilePermissions(System.IO.FileAccess.Write, arguments.OutputFile, System.IO.FileMode.OpenOrCreate))
                        throw new UnauthorizedAccessException(string.Format(Properties.Resources.FileIOError, arguments.OutputFile));
                    break;
                // Every mode other than Apply and Create, including None and Help, is rejected as
                // invalid syntax.
                default:
                    throw new ArgumentException(Properties.Resources.InvalidSyntax);
            }

            // FileMode.Open is used here, so each source file must already exist and be readable,
            // and the first one that fails is named in the exception.
            foreach (string file in arguments.SourceFiles)
                if (false == DralaDor.PatchingSystem.Utilities.CheckFilePermissions(System.IO.FileAccess.Read, file, System.IO.FileMode.Open))
                    throw new UnauthorizedAccessException(string.Format(Properties.Resources.FileIOError, file));
        }
    }
}
