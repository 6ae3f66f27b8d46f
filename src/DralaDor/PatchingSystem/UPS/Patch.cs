/*
 * Implements UPS: magic bytes, the VLE lengths of the original and modified files, then hunks (a
 * VLE gap, XOR bytes, a zero), then CRC32 values of the original, the modified file and the patch
 * itself, each reversed from ComputeHash's order. Creation scans both streams in
 * getBlockInformations, keeping hunkEnd so each gap is relative to the previous hunk. Applying
 * reads both lengths, picks the target length from the input file's size, applies the hunks and
 * trims the output to that length.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Crc32 = Force.Crc32.Crc32Algorithm;
using System.Collections.Generic;

namespace DralaDor.PatchingSystem.UPS
{
    /// <summary>
    /// Stellt Methoden zum Erstellen sowie Anwenden von Patches mit dem UPS-Patchsystem bereit.
    /// </summary>
    public class Patch : PatchingSystem.Patch
    {
        /// <summary>
        /// UPS has no run-length records; every difference is stored as XOR bytes.
        /// </summary>
        public override bool SupportsRLE
        {
            get
            {
                return false;
            }
        }

        public override Constants.PatchingSystem PatchingSystem
        {
            get
            {
                return Constants.PatchingSystem.UPS;
            }
        }

        /// <summary>
        /// Where the closing zero of the last hunk written leaves the patch's pointer.
        /// </summary>
        private long hunkEnd;

        public Patch(string filePath)
            : base(filePath) { }

        protected override PatchingSystem.Block getBlock()
        {
            // Hunks stop 12 bytes before the end, where the three CRC values start.
            if (patchReader.BaseStream.Position < Length - 12)
            {
                long offset = Utilities.vlDecode(Utilities.GetVLEBlock(patchReader));
                // The length stays 0 here; Block.Apply finds it from the zero terminator.
                return new Block(offset, 0);
            }
            else
                return null;
        }

        protected override void applyBlocks(BinaryReader orgFileReader, BinaryWriter modFileWriter)
        {
            byte[] vleBlock = Utilities.GetVLEBlock(patchReader);
            long orgFileLength = Utilities.vlDecode(vleBlock);
            vleBlock = Utilities.GetVLEBlock(patchReader);
            long modFileLength = Utilities.vlDecode(vleBlock);
            long fileLength = modFileLength;
            // If the input has the stored original length, the result takes the modified length;
            // otherwise it takes the original length. With lengths 100 and 120, an input of 100
            // gives 120 and an input of 120 gives 100. Equal lengths need no resize.
            if (orgFileLength != modFileLength)
            {
                if (orgFileReader.BaseStream.Length == orgFileLength)
                    fileLength = modFileLength;
                else
                    fileLength = orgFileLength;
                modFileWriter.BaseStream.SetLength(fileLength);
                onFileLengthChanged(new FileLengthChangedEventArgs((modFileWriter.BaseStream as FileStream).Name, fileLength));
            }
            PatchingSystem.Block block;
            while ((block = getBlock()) != null)
            {
                // Cancellation is checked before each hunk; returning here skips the final trim.
                if (applicationCancellationPending)
                {
                    onApplicationCanceled();
                    return;
                }
                // A hunk starting inside the target is applied normally. One starting at or past
                // the end is applied last, and the loop then stops.
                if (modFileWriter.BaseStream.Position + block.Offset < modFileWriter.BaseStream.Length)
                {
                    block.Apply(patchReader, orgFileReader, modFileWriter);
                }
                else
                {
                    block = new Block(block.Offset, (int)(modFileWriter.BaseStream.Length - modFileWriter.BaseStream.Position));
                    block.Apply(patchReader, orgFileReader, modFileWriter);
                    break;
                }
                onApplicationProgressed(block);
            }
            // Hunks reaching past the chosen length hold only the other file's tail.
            modFileWriter.BaseStream.SetLength(fileLength);
        }

        protected override HashCalculatedEventArgs getPatchHash(FileStream patchFile)
        {
            // The patch's own CRC is stored in its last 4 bytes.
            this.patchFile.Seek(-4, SeekOrigin.End);
            byte[] expectedHash = patchReader.ReadBytes(4);
            byte[] patchHash;
            MemoryStream patchFileStream = new MemoryStream();
            patchFile.CopyTo(patchFileStream);
            // The copy is cut by 4 bytes so the CRC covers everything before its own value.
            patchFileStream.SetLength(patchFileStream.Length - 4);
            patchFileStream.Position = 0;
            using (Crc32 hashAlgorithm = new Crc32())
            {
                // The CRC is reversed to match the byte order createBlocks writes.
                patchHash = hashAlgorithm.ComputeHash(patchFileStream).Reverse().ToArray();
            }
            return new HashCalculatedEventArgs(patchFile.Name, patchHash, expectedHash);
        }

        protected override HashCalculatedEventArgs getOrgHash(FileStream orgFile)
        {
            return getHash(orgFile);
        }

        protected override HashCalculatedEventArgs getModHash(FileStream modFile)
        {
            return getHash(modFile);
        }

        private HashCalculatedEventArgs getHash(FileStream file)
        {
            patchFile.Seek(-12, SeekOrigin.End);
            // The two stored file CRCs sit at 12 and 8 bytes from the end. Both are passed so that
            // the input can be matched against either one.
            byte[][] expectedHashes = { patchReader.ReadBytes(4), patchReader.ReadBytes(4) };
            byte[] fileHash;
            using (Crc32 hashAlgorithm = new Crc32())
            {
                fileHash = hashAlgorithm.ComputeHash(file);
            }
            fileHash = fileHash.Reverse().ToArray();
            return new HashCalculatedEventArgs(file.Name, fileHash, expectedHashes);
        }

        protected override void createBlocks(MemoryStream orgStream, MemoryStream modStream)
        {
            patchWriter.Write(Constants.MagicBytes[this.PatchingSystem]);
            onMagicBytesWritten();
            // Both lengths go in the header in the order applyBlocks reads them: original first,
            // then modified.
            patchWriter.Write(Utilities.vlEncode(orgStream.Length));
            onFileLengthCalculated(new FileLengthCalculatedEventArgs(orgFilePath, orgStream.Length));
            patchWriter.Write(Utilities.vlEncode(modStream.Length));
            onFileLengthCalculated(new FileLengthCalculatedEventArgs(modFilePath, modStream.Length));
            base.createBlocks(orgStream, modStream);
            if (CreationCancellationPending)
                return;
            onHashCreationStarted();
            Crc32 hashAlgorithm = new Crc32();
            orgStream.Position = 0;
            byte[] orgHash = hashAlgorithm.ComputeHash(orgStream).Reverse().ToArray();
            patchWriter.Write(orgHash);
            onHashCreated(new HashCalculatedEventArgs(orgFilePath, orgHash));
            modStream.Position = 0;
            byte[] modHash = hashAlgorithm.ComputeHash(modStream).Reverse().ToArray();
            patchWriter.Write(modHash);
            onHashCreated(new HashCalculatedEventArgs(modFilePath, modHash));
            // The patch CRC covers everything written so far, including the two file CRCs just
            // written.
            patchFile.Position = 0;
            byte[] patchHash = hashAlgorithm.ComputeHash(patchFile).Reverse().ToArray();
            patchWriter.Write(patchHash);
            onHashCreated(new HashCalculatedEventArgs(filePath, patchHash));
            onHashCreationFinished();
        }

        /// <summary>
        /// A hunk runs from the first differing byte to the next equal one, for which its closing
        /// zero stands; each file reads as zeros past its end, so hunks cover the longer one.
        /// </summary>
        protected override BlockInformations getBlockInformations(MemoryStream orgStream, MemoryStream modStream)
        {
            // Shorter data counts as zeros up to the longer length, so hunks also cover a file's
            // tail.
            long length = Math.Max(orgStream.Length, modStream.Length);
            long offset = hunkEnd;
            while (offset < length && byteAt(orgStream, offset) == byteAt(modStream, offset))
                offset++;
            // Null means no differences are left and ends the base's scan.
            if (offset >= length)
                return null;

            long position = offset;
            while (position < length && byteAt(orgStream, position) != byteAt(modStream, position))
                position++;

            // With hunkEnd 0 and bytes 5 to 7 differing, this gives Offset 5, Length 3, Difference
            // 5 and a new hunkEnd of 9. A next difference at 12 then gets Difference 3, which
            // matches where Block.Apply leaves the streams.
            var blockInformations = new BlockInformations { Offset = offset, Length = (int)(position - offset), Difference = offset - hunkEnd };
            // The mod stream is placed past the terminator, where Block.Write expects it before
            // stepping back Length + 1 bytes.
            hunkEnd = modStream.Position = position + 1;
            orgStream.Position = Math.Min(hunkEnd, orgStream.Length);
            return blockInformations;
        }

        private static int byteAt(MemoryStream stream, long position)
        {
            // GetBuffer returns the underlying array without copying; only indices below Length
            // hold stream data, and positions past that read as zero.
            return position < stream.Length ? stream.GetBuffer()[position] : 0;
        }

        protected override PatchingSystem.Block createBlock(BlockInformations blockInformations)
        {
            // One is added for the terminator slot that closes the hunk.
            return new Block(blockInformations.Difference, blockInformations.Length + 1);
        }
    }
}
