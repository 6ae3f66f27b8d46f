/*
 * Turns a patch file and an original into a modified file, and an original and a modified file
 * into a patch file, with subclasses supplying the blocks of each format. Apply optionally checks
 * input hashes, copies the original into the target, skips the magic bytes and applies blocks from
 * getBlock until it returns null, then checks the output hash after the target is closed. Create
 * loads both inputs into memory and lets getBlockInformations split them into equal stretches and
 * differing blocks, each built by createBlock and written out. Cancellation flags are polled once
 * per block.
 */
using System;
using System.IO;
using System.Linq;

namespace DralaDor.PatchingSystem
{
    public abstract class Patch
    {
        #region Fields
        /// <summary>
        /// Path of the patch file; Apply and Create store the other two paths below on each call so
        /// derived classes can reach them.
        /// </summary>
        protected string filePath;
        protected string orgFilePath;
        protected string modFilePath;

        /// <summary>
        /// Assigned by the using statements in Apply and Create and disposed when they return, so
        /// these are only valid during a call; patchReader is assigned only in Apply and
        /// patchWriter only in Create.
        /// </summary>
        protected FileStream patchFile;
        protected BinaryReader patchReader;
        protected BinaryWriter patchWriter;

        /// <summary>
        /// Set from another thread through the properties and polled once per block, so a running
        /// block always finishes before the flag takes effect.
        /// </summary>
        protected bool applicationCancellationPending;
        protected bool creationCancellationPending;
        #endregion

        #region Properties
        public string Path { get { return filePath; } }
        /// <summary>
        /// Returns 0 instead of throwing outside Apply and Create, when patchFile is still null or
        /// already disposed.
        /// </summary>
        public long Length { get { try { return patchFile.Length; } catch { return 0; } } }
        /// <summary>
        /// Count of equal bytes that both detectRLEBlock overloads need before reporting a run, and
        /// therefore the minimum length of every RLE block getBlockInformations produces.
        /// </summary>
        public virtual int MinRLELength { get { return 5; } }

        public bool ApplicationCancellationPending { set { applicationCancellationPending = value; } get { return applicationCancellationPending; } }
        public bool CreationCancellationPending { set { creationCancellationPending = value; } get { return creationCancellationPending; } }
        #endregion

        #region Abstract Properties
        public abstract Constants.PatchingSystem PatchingSystem { get; }
        /// <summary>
        /// Read only in the literal loop of the branch where the original is exhausted, to cut a
        /// literal block where a run begins; run detection elsewhere does not consult it.
        /// </summary>
        public abstract bool SupportsRLE { get; }
        #endregion

        #region Events
        #region ApplicationEvents
        /// <summary>
        /// Raised synchronously on the thread running Apply or Create, so slow handlers slow the
        /// patching itself.
        /// </summary>
        public event BlockProcessedEventHandler ApplicationProgressed;
        public event EventHandler ApplicationFinished;
        public event HashCalculatedEventHandler InvalidHashCalculated;
        public event HashCalculatedEventHandler HashCalculated;
        public event FileLengthChangedEventHandler FileLengthChanged;
        public event EventHandler ApplicationCanceled;
        public event EventHandler BlockProcessingStarted;
        public event EventHandler BlockProcessingFinished;
        public event EventHandler InputVerificationStarted;
        public event EventHandler InputVerificationFinished;
        public event EventHandler OutputVerificationStarted;
        public event EventHandler OutputVerificationFinished;
        public event FileTooLongEventHandler TooLongFileDetected;
        public event EventHandler MagicBytesWritten;
        #endregion

        #region CreationEvents
        public event EventHandler BlockCreationStarted;
        public event BlockProcessedEventHandler CreationProgressed;
        public event EventHandler BlockCreationFinished;
        public event EOFBytesWrittenEventHandler EOFBytesWritten;
        public event FileLengthCalculatedEventHandler FileLengthCalculated;
        public event EventHandler CreationCanceled;
        public event EventHandler HashCreationStarted;
        public event HashCalculatedEventHandler HashCreated;
        public event EventHandler HashCreationFinished;
        public event EventHandler CreationFinished;
        #endregion
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Called repeatedly by applyBlocks, and returning null ends the loop; patchFile is already
        /// past the magic bytes before the first call.
        /// </summary>
        protected abstract Block getBlock();
        /// <summary>
        /// Turns the offset, length, Difference and IsRLE found by getBlockInformations into a
        /// format-specific Block, whose Write is then called with patchWriter.
        /// </summary>
        protected abstract Block createBlock(BlockInformations blockInformations);
        #endregion

        #region Constructors
        public Patch(string filePath)
        {
            this.filePath = filePath;
        }
        #endregion

        #region Applications
        // The Pointer for the patchFile is on the first byte after the MagicBytes (to increase preformance)
        public void Apply(string orgFilePath, string modFilePath, bool verifyFiles)
        {
            this.orgFilePath = orgFilePath;
            this.modFilePath = modFilePath;

            // FileShare.ReadWrite lets verifyInputFiles open the patch file again while this
            // stream is open. If enabled verification fails, nothing below runs and the target
            // file is neither created nor truncated.
            using (patchFile = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (patchReader = new BinaryReader(patchFile))
                if (!verifyFiles || verifyInputFiles(orgFilePath))
                {
                    // The original is read into memory before FileMode.Create truncates the target,
                    // so modFilePath may equal orgFilePath.
                    using (MemoryStream orgFileStream = new MemoryStream(File.ReadAllBytes(orgFilePath)))
                    using (FileStream modFileStream = new FileStream(modFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        // The target starts as a copy of the original, so bytes that no block
                        // writes keep the original's values.
                        orgFileStream.CopyTo(modFileStream);

                        patchFile.Position = Constants.MagicBytes[PatchingSystem].Length;

                        // orgReader is only used to compare bytes with the patchFile bytes and to verify that infinite streams end (seek to seek.length) at the same time.
                        using (BinaryReader orgReader = new BinaryReader(orgFileStream))
                        using (BinaryWriter modWriter = new BinaryWriter(modFileStream))
                        {
                            // CopyTo above left both streams at their end; without the reset the
                            // blocks would start there instead of at offset 0.
                            orgReader.BaseStream.Position = 0;
                            modWriter.BaseStream.Position = 0;

                            onBlockProcessingStarted();

                            applyBlocks(orgReader, modWriter);

                            // When the flag is set, this event and everything after it,
                            // verification and ApplicationFinished included, are skipped.
                            if (!ApplicationCancellationPending)
                                onBlockProcessingFinished();

                            // Posisions don't need to be reset, because the streams will be closed after this.
                        }
                    }

                    // Runs after the target stream was disposed and flushed, so the hash covers
                    // the complete file; a failed hash that no handler ignored suppresses
                    // ApplicationFinished.
                    if (!ApplicationCancellationPending)
                        if (!verifyFiles || verifyTargetFile(modFilePath))
                            onApplicationFinished();
                }
        }

        // Orgfile is at the beginning, modFile also.
        public virtual void Create(string orgFilePath, string modFilePath)
        {
            this.orgFilePath = orgFilePath;
            this.modFilePath = modFilePath;

            // Create MemoryStreams so the files remain unchanged
            using (MemoryStream orgStream = new MemoryStream())
            using (MemoryStream modStream = new MemoryStream())
            {
                // Copy Files to Streams
                using (FileStream orgFileStream = new FileStream(orgFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (FileStream modFileStream = new FileStream(modFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Both inputs are read fully before the patch file is created, so a failing
                    // input throws before an existing file at filePath is truncated.
                    orgFileStream.CopyTo(orgStream);
                    modFileStream.CopyTo(modStream);
                }

                using (patchFile = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                using (patchWriter = new BinaryWriter(patchFile))
                {
                    // CopyTo left both memory streams at their end, and block detection must start
                    // at offset 0 of each.
                    orgStream.Position = 0;
                    modStream.Position = 0;

                    createBlocks(orgStream, modStream);
                }
            }

            // Raised once the patch file is closed, so handlers can read it.
            if (!CreationCancellationPending)
                onCreationFinished();
        }

        /// <summary>
        /// The cancel flag is checked after getBlock has read a block but before it is applied, so
        /// on cancel that block is dropped and the target keeps what earlier blocks wrote.
        /// </summary>
        protected virtual void applyBlocks(BinaryReader orgFileReader, BinaryWriter modFileWriter)
        {
            Block currentBlock;
            while ((currentBlock = getBlock()) != null)
            {
                if (applicationCancellationPending)
                {
                    onApplicationCanceled();
                    return;
                }

                currentBlock.Apply(patchReader, orgFileReader, modFileWriter);
                onApplicationProgressed(currentBlock);
            }
        }

        /// <summary>
        /// Passes when the calculated hash equals any expected one, so an empty ExpectedHashes
        /// always fails. On failure InvalidHashCalculated is raised first and Ignore is read
        /// afterwards, so a handler setting Ignore on these args decides whether processing goes
        /// on.
        /// </summary>
        private bool verifyHash(HashCalculatedEventArgs calculatedHash)
        {
            if (!calculatedHash.ExpectedHashes.Any(expectedHash => expectedHash == calculatedHash.CalculatedHash))
            {
                onInvalidHashCalculated(calculatedHash);
                return calculatedHash.Ignore;
            }
            else
            {
                onHashCalculated(calculatedHash);
                return true;
            }
        }

        // Returns true if the hashes are ok or there are no actual hashes.
        // Returns false if the hashes or not ok.
        private bool verifyInputFiles(string orgFilePath)
        {
            onInputVerificationStarted();

            HashCalculatedEventArgs patchHash;
            HashCalculatedEventArgs orgHash;

            // Separate streams opened by name keep hashing from moving patchFile's position; both
            // hashes are computed before either is compared.
            using (FileStream patchFileStream = new FileStream(patchFile.Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream orgFileStream = new FileStream(orgFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                patchHash = getPatchHash(patchFileStream);
                orgHash = getOrgHash(orgFileStream);
            }

            onInputVerificationFinished();

            // A null result means no hash for that file and passes; when the patch hash fails
            // without Ignore, the original's hash raises no event at all.
            return ((patchHash == null) || verifyHash(patchHash)) && ((orgHash == null) || verifyHash(orgHash)); //short circut!
        }

        private bool verifyTargetFile(string modFilePath)
        {
            onOutputVerificationStarted();

            HashCalculatedEventArgs modFileHash;
            using (FileStream modFileStream = new FileStream(modFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                modFileHash = getModHash(modFileStream);

            onOutputVerificationFinished();

            return (modFileHash == null) || verifyHash(modFileHash);
        }
        #endregion

        #region abstract virtual Methods for IO Verification

        // Hashing of the patch file itself
        protected virtual HashCalculatedEventArgs getPatchHash(FileStream patchFile)
        {
            // Null is the base default and the verification methods read it as a pass; overrides
            // return args with ExpectedHashes and CalculatedHash for verifyHash.
            return null;
        }
        // Orginal file
        protected virtual HashCalculatedEventArgs getOrgHash(FileStream orgFile)
        {
            return null;
        }
        // Modified original file
        protected virtual HashCalculatedEventArgs getModHash(FileStream modFile)
        {
            return null;
        }
        #endregion

        #region Creation
        /// <summary>
        /// Ends when getBlockInformations returns null, that is, once the modified stream is
        /// exhausted. Cancellation is checked after a block has been found but before it is
        /// written, and a cancel raises CreationCanceled instead of BlockCreationFinished. Each
        /// call continues from wherever the two streams were left after the previous block.
        /// </summary>
        protected virtual void createBlocks(MemoryStream orgStream, MemoryStream modStream)
        {
            onBlockCreationStarted();

            BlockInformations currentBlockInformations;
            while ((currentBlockInformations = getBlockInformations(orgStream, modStream)) != null)
            {
                if (creationCancellationPending)
                {
                    onCreationCanceled();
                    return;
                }

                Block currentBlock = createBlock(currentBlockInformations);
                currentBlock.Write(patchWriter, orgStream, modStream);

                onCreationProgressed(currentBlock, modStream);
            }

            if (!CreationCancellationPending)
                onBlockCreationFinished();
        }

        // With modStream.Position you can derive the Offset of the block.
        // This function takes the length of the changed modStream.Position, so that the BlockInformations don't overflow a block
        protected virtual BlockInformations getBlockInformations(MemoryStream orgStream, MemoryStream modStream)
        {
            // Difference below counts the equal bytes skipped since the previous block. Example:
            // original 00 11 22 33 and modified 00 AA BB 33 44 yield a literal block at offset 1,
            // length 2, Difference 1, then a literal block at offset 4, length 1, Difference 1,
            // then null.
            long lastPosition = modStream.Position;
            skipEqualBlock(orgStream, modStream);
            long blockOffset = modStream.Position;
            long diff = 0;
            int length = 0;

            diff = blockOffset - lastPosition;

            // The start of one block can only be the first position where the files don't match

            if (modStream.Position < modStream.Length && orgStream.Position < orgStream.Length)
            {
                // Both streams have bytes and sit at the same offset, since every step so far
                // moved them together; a run needs MinRLELength equal modified bytes that each
                // differ from the original.
                if (detectRLEBlock(orgStream, modStream))
                {
                    // The value is peeked, not consumed, so the loop counts the first byte as
                    // well.
                    byte rleByteValue = (byte)modStream.ReadByte();
                    modStream.Position--;

                    // The run ends at a modified byte other than the value or at an original byte
                    // equal to it; && short-circuits, so in the first case the original byte is
                    // never read.
                    while (
                        (PatchingSystem != Constants.PatchingSystem.IPS || length < ushort.MaxValue) &&
                        (modStream.Position < (modStream.Length) &&
                        orgStream.Position < (orgStream.Length)) &&
                        modStream.ReadByte() == rleByteValue &&
                        rleByteValue != orgStream.ReadByte()
                        )
                    {
                        length++;

                        // Returning at a stream end or at the IPS cap means a normal loop exit
                        // always follows exactly one over-read modified byte.
                        if (!(modStream.Position < (modStream.Length) && orgStream.Position < (orgStream.Length)) || (PatchingSystem == Constants.PatchingSystem.IPS && !(length < ushort.MaxValue)))
                        {
                            return new BlockInformations
                            {
                                IsRLE = true,
                                Offset = blockOffset,
                                Length = length,
                                Difference = diff
                            };
                        }
                    }
                    // Example: a run from offset 10 broken at 15 leaves the modified stream at 16
                    // and the original at 15 or 16; both end at 15, so the next call starts on the
                    // breaking byte.
                    modStream.Position--;
                    orgStream.Position = modStream.Position;

                    return new BlockInformations
                        {
                            IsRLE = true,
                            Offset = blockOffset,
                            Length = length,
                            Difference = diff
                        };
                }
                else
                {
                    // The comparison reads one byte from each stream every time it runs; the first
                    // equal pair ends the block, and unlike the mod-only branch this block is not
                    // cut where a run begins.
                    while (
                        (PatchingSystem != Constants.PatchingSystem.IPS || length < ushort.MaxValue) &&
                        (modStream.Position < (modStream.Length) && orgStream.Position < (orgStream.Length)) &&
                        !(orgStream.ReadByte() == modStream.ReadByte())
                        )
                    {
                        length++;

                        if (!(modStream.Position < (modStream.Length) && orgStream.Position < (orgStream.Length)) || (PatchingSystem == Constants.PatchingSystem.IPS && !(length < ushort.MaxValue)))
                        {
                            return new BlockInformations
                            {
                                IsRLE = false,
                                Offset = blockOffset,
                                Length = length,
                                Difference = diff
                            };
                        }
                    }

                    // That equal pair was consumed from both streams; stepping back lets the next
                    // skipEqualBlock start on it.
                    orgStream.Position--;
                    modStream.Position--;

                    return new BlockInformations
                    {
                        IsRLE = false,
                        Offset = blockOffset,
                        Length = length,
                        Difference = diff
                    };
                }
            }
            else if (modStream.Position < modStream.Length)
            {
                // The original is exhausted but the modified file has more bytes; only modStream
                // is examined and orgStream stays at its end.
                if (detectRLEBlock(modStream))
                {
                    byte rleByteValue = (byte)modStream.ReadByte();
                    modStream.Position--;

                    while (
                        (PatchingSystem != Constants.PatchingSystem.IPS || length < ushort.MaxValue) &&
                        modStream.Position < (modStream.Length) &&
                        modStream.ReadByte() == rleByteValue
                        )
                    {
                        length++;

                        // As in the branch with both streams, reaching the IPS cap ends the block
                        // here, with nothing extra read to rewind.
                        if (!(modStream.Position < (modStream.Length)) || (PatchingSystem == Constants.PatchingSystem.IPS && !(length < ushort.MaxValue)))
                        {
                            return new BlockInformations
                            {
                                IsRLE = true,
                                Offset = blockOffset,
                                Length = length,
                                Difference = diff
                            };
                        }
                    }

                    // The byte that ended the run was consumed; stepping back leaves it for the
                    // next call.
                    modStream.Position--;
                    return new BlockInformations
                        {
                            IsRLE = true,
                            Offset = blockOffset,
                            Length = length,
                            Difference = diff
                        };

                }
                else
                {
                    // Advances without reading; the block ends at the stream end, at the IPS cap,
                    // or, if SupportsRLE, where MinRLELength equal bytes begin, which the next
                    // call then returns as an RLE block with Difference 0.
                    while ((PatchingSystem != Constants.PatchingSystem.IPS || length < ushort.MaxValue) && modStream.Position < (modStream.Length))
                    {
                        modStream.Position++;
                        length++;

                        if (modStream.Position == modStream.Length || (SupportsRLE && detectRLEBlock(modStream)) || (PatchingSystem == Constants.PatchingSystem.IPS && !(length < ushort.MaxValue)))
                        {
                            return new BlockInformations
                            {
                                IsRLE = false,
                                Offset = blockOffset,
                                Length = length,
                                Difference = diff
                            };
                        }
                    }

                    // The last position is too much (in the loop, otherwise exception is thrown)
                    modStream.Position--;
                    return new BlockInformations
                    {
                        IsRLE = false,
                        Offset = blockOffset,
                        Length = length,
                        Difference = diff
                    };


                }
            }
            else
            {
                // The modified stream is exhausted, which ends createBlocks; original bytes beyond
                // the modified file's length produce no block.
                return null;
            }
        }
        #endregion

        #region Moves position of the given Streams the farest postion, so the next differing byte can be detected
        /// <summary>
        /// Reads pairs until they differ and steps both back onto that pair, e.g. 00 11 against 00
        /// AA leaves both at 1. If the equal bytes reach the end of either stream it returns
        /// without stepping back; if either is already exhausted nothing moves.
        /// </summary>
        protected void skipEqualBlock(MemoryStream orgStream, MemoryStream modStream)
        {
            if (orgStream.Position < orgStream.Length && modStream.Position < modStream.Length)
            {
                while (orgStream.Position < orgStream.Length && modStream.Position < modStream.Length && orgStream.ReadByte() == modStream.ReadByte())
                    if (orgStream.Position == orgStream.Length || modStream.Position == modStream.Length) // the end was reached with equal bytes, nothing to step back
                        return;

                orgStream.Position--;
                modStream.Position--;
            }
        }
        #endregion

        #region Unified RLE detection
        /// <summary>
        /// Peeks MinRLELength bytes from each stream and rewinds each by exactly the count read.
        /// Returns true only for complete reads where all modified bytes equal the first and none
        /// matches the original at the same index; with length 5, FF FF FF FF FF against 00 FF 00
        /// 00 00 fails at index 1.
        /// </summary>
        protected bool detectRLEBlock(MemoryStream orgStream, MemoryStream modStream)
        {
            var orgStreamData = new byte[MinRLELength];
            var modStreamData = new byte[MinRLELength];

            var orgStreamSucceedingReads = orgStream.Read(orgStreamData, 0, MinRLELength);
            var modStreamSucceedingReads = modStream.Read(modStreamData, 0, MinRLELength);
            orgStream.Position -= orgStreamSucceedingReads;
            modStream.Position -= modStreamSucceedingReads;

            if (orgStreamSucceedingReads == MinRLELength && modStreamSucceedingReads == MinRLELength)
                if (modStreamData.SequenceEqual(Enumerable.Repeat(modStreamData[0], MinRLELength)))
                {
                    for (int i = 0; i < MinRLELength; i++)
                        if (orgStreamData[i] == modStreamData[i])
                            return false;
                    return true;
                }

            return false;
        }

        /// <summary>
        /// Same peek and rewind on the modified stream alone; fewer than MinRLELength remaining
        /// bytes always give false.
        /// </summary>
        protected bool detectRLEBlock(MemoryStream modStream)
        {
            var modStreamData = new byte[MinRLELength];
            var modStreamSucceedingReads = modStream.Read(modStreamData, 0, MinRLELength);
            modStream.Position -= modStreamSucceedingReads;

            if (modStreamSucceedingReads == MinRLELength)
                return modStreamData.SequenceEqual(Enumerable.Repeat(modStreamData[0], MinRLELength));

            return false;
        }
        #endregion

        #region onXYZ Events
        /// <summary>
        /// Application progress is reported against the patch file, using its length and current
        /// position, not the target's.
        /// </summary>
        protected void onApplicationProgressed(Block processedBlock)
        {
            if (ApplicationProgressed != null) ApplicationProgressed(this, new BlockProcessedEventArgs(Length, patchFile.Position, patchFile.Position - processedBlock.Length, processedBlock.Length));
        }
        private void onApplicationFinished()
        {
            if (ApplicationFinished != null) ApplicationFinished(this, EventArgs.Empty);
        }
        private void onCreationFinished()
        {
            if (CreationFinished != null) CreationFinished(this, EventArgs.Empty);
        }
        private void onHashCalculated(HashCalculatedEventArgs e)
        {
            if (HashCalculated != null) HashCalculated(this, e);
        }
        private void onInvalidHashCalculated(HashCalculatedEventArgs e)
        {
            if (InvalidHashCalculated != null) InvalidHashCalculated(this, e);
        }
        /// <summary>
        /// Protected raisers such as this one let derived classes fire the format-specific events;
        /// the base class never raises FileLengthChanged itself.
        /// </summary>
        protected void onFileLengthChanged(FileLengthChangedEventArgs e)
        {
            if (FileLengthChanged != null) FileLengthChanged(this, e);
        }
        protected void onApplicationCanceled()
        {
            if (ApplicationCanceled != null) ApplicationCanceled(this, EventArgs.Empty);
        }
        private void onBlockProcessingStarted()
        {
            if (BlockProcessingStarted != null) BlockProcessingStarted(this, EventArgs.Empty);
        }
        private void onBlockProcessingFinished()
        {
            if (BlockProcessingFinished != null) BlockProcessingFinished(this, EventArgs.Empty);
        }
        private void onInputVerificationStarted()
        {
            if (InputVerificationStarted != null) InputVerificationStarted(this, EventArgs.Empty);
        }
        private void onInputVerificationFinished()
        {
            if (InputVerificationFinished != null) InputVerificationFinished(this, EventArgs.Empty);
        }
        private void onOutputVerificationStarted()
        {
            if (OutputVerificationStarted != null) OutputVerificationStarted(this, EventArgs.Empty);
        }
        private void onOutputVerificationFinished()
        {
            if (OutputVerificationFinished != null) OutputVerificationFinished(this, EventArgs.Empty);
        }
        protected void onTooLongFileDetected(FileTooLongEventArgs e)
        {
            if (TooLongFileDetected != null) TooLongFileDetected(this, e);
        }
        protected void onMagicBytesWritten()
        {
            if (MagicBytesWritten != null) MagicBytesWritten(this, EventArgs.Empty);
        }
        private void onBlockCreationStarted()
        {
            if (BlockCreationStarted != null) BlockCreationStarted(this, EventArgs.Empty);
        }
        private void onCreationProgressed(Block createdBlock, Stream modStream)
        {
            // Progress during creation is measured on modStream, from 0 to its length (or to the
            // end of a UPS hunk past it), not on the patch file.
            if (CreationProgressed != null) CreationProgressed(this, new BlockProcessedEventArgs(Math.Max(modStream.Length, modStream.Position), modStream.Position, patchFile.Position - createdBlock.Length, createdBlock.Length));
        }
        private void onBlockCreationFinished()
        {
            if (BlockCreationFinished != null) BlockCreationFinished(this, EventArgs.Empty);
        }
        protected void onEOFBytesWritten(string eofString)
        {
            if (EOFBytesWritten != null) EOFBytesWritten(this, new EOFBytesWrittenEventArgs(eofString));
        }
        protected void onFileLengthCalculated(FileLengthCalculatedEventArgs e)
        {
            if (FileLengthCalculated != null) FileLengthCalculated(this, e);
        }
        protected void onCreationCanceled()
        {
            if (CreationCanceled != null) CreationCanceled(this, EventArgs.Empty);
        }
        protected void onHashCreationStarted()
        {
            if (HashCreationStarted != null) HashCreationStarted(this, EventArgs.Empty);
        }
        protected void onHashCreated(HashCalculatedEventArgs e)
        {
            if (HashCreated != null) HashCreated(this, e);
        }
        protected void onHashCreationFinished()
        {
            if (HashCreationFinished != null) HashCreationFinished(this, EventArgs.Empty);
        }
        #endregion
    }
}
