/*
 * Implements this program's own format: magic bytes, a VLE target length, then records of a VLE
 * offset relative to where the previous record ended, a VLE length and that many bytes. A zero
 * length marks a run given by a VLE count and one byte. The file ends with two 4-byte CRC32
 * values, for the original file and for the modified file. Applying reads the length and resizes
 * the target before the base loop, and each record's offset is added to the writer's current
 * position.
 */
using System.IO;
using System.Security.Cryptography;
using Crc32 = Force.Crc32.Crc32Algorithm;

namespace DralaDor.PatchingSystem.RHRPS
{
    /// <summary>
    /// Stellt Methoden zum Erstellen sowie Anwenden von Patches mit dem eigenen Patchsystem bereit.
    /// </summary>
    public class Patch : PatchingSystem.Patch
    {
        /// <summary>
        /// Gibt an, ob das Patchsystem RLE unterstützt.
        /// </summary>
        public override bool SupportsRLE
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Das verwendete PatchingSystem.
        /// </summary>
        public override Constants.PatchingSystem PatchingSystem
        {
            get
            {
                return Constants.PatchingSystem.RHRPS;
            }
        }

        /// <summary>
        /// Erstellt eine neue Patchdatei.
        /// </summary>
        /// <param name="filePath">Der Pfad zu der Datei.</param>
        public Patch(string filePath)
            : base(filePath) { }

        /// <summary>
        /// Lädt einen Spielabbildänderungsblock aus der Patchdatei.
        /// </summary>
        /// <returns>Passender Spielabbildänderungsblock.</returns>
        protected override PatchingSystem.Block getBlock()
        {
            // Records stop 8 bytes before the end, where the two CRC values start.
            if (patchFile.Position < Length - 8)
            {
                long offset = Utilities.vlDecode(Utilities.GetVLEBlock(patchReader));
                int modDataLength = (int)Utilities.vlDecode(Utilities.GetVLEBlock(patchReader));
                // A zero length marks a run: a third VLE value gives its count.
                if (modDataLength > 0)
                {
                    return new Block(offset, modDataLength);
                }
                else
                {
                    modDataLength = (int)Utilities.vlDecode(Utilities.GetVLEBlock(patchReader));
                    return new RLEBlock(offset, modDataLength);
                }
            }
            else
                return null;
        }

        protected override void applyBlocks(BinaryReader orgFileReader, BinaryWriter modFileWriter)
        {
            // The target length comes right after the magic bytes, so it is read and applied
            // before the base reads any records.
            modFileWriter.BaseStream.SetLength(Utilities.vlDecode(Utilities.GetVLEBlock(patchReader)));
            onFileLengthChanged(new FileLengthChangedEventArgs((modFileWriter.BaseStream as FileStream).Name, modFileWriter.BaseStream.Length));
            base.applyBlocks(orgFileReader, modFileWriter);
        }

        protected override HashCalculatedEventArgs getOrgHash(FileStream orgFile)
        {
            // The original file's CRC sits 8 bytes from the end, and the modified file's CRC in
            // the last 4 bytes.
            patchFile.Seek(-8, SeekOrigin.End);
            byte[] orgHash;
            byte[] patchedOrgCrc32 = patchReader.ReadBytes(4);
            using (Crc32 hashAlgorithm = new Crc32())
            {
                orgHash = hashAlgorithm.ComputeHash(orgFile);
            }
            // The computed CRC is paired with the stored one from the patch.
            return new HashCalculatedEventArgs(orgFile.Name, orgHash, patchedOrgCrc32);
        }

        protected override HashCalculatedEventArgs getModHash(FileStream modFile)
        {
            patchFile.Seek(-4, SeekOrigin.End);
            byte[] modHash;
            byte[] patchedModCrc32 = patchReader.ReadBytes(4);
            using (Crc32 hashAlgorithm = new Crc32())
            {
                modHash = hashAlgorithm.ComputeHash(modFile);
            }
            return new HashCalculatedEventArgs(modFile.Name, modHash, patchedModCrc32);
        }

        protected override void createBlocks(MemoryStream orgStream, MemoryStream modStream)
        {
            patchWriter.Write(Constants.MagicBytes[this.PatchingSystem]);
            onMagicBytesWritten();
            // The length is written before the records, in the same order applyBlocks reads it.
            patchWriter.Write(Utilities.vlEncode(modStream.Length));
            onFileLengthCalculated(new FileLengthCalculatedEventArgs(modFilePath, modStream.Length));
            base.createBlocks(orgStream, modStream);
            if (CreationCancellationPending)
                return;
            onHashCreationStarted();
            // The CRC bytes are written in the order ComputeHash returns them, without the
            // reversal the UPS format uses. One algorithm instance serves both hashes.
            Crc32 hashAlgorithm = new Crc32();
            // Record creation has moved both streams, so each is rewound before it is hashed.
            orgStream.Position = 0;
            byte[] orgHash = hashAlgorithm.ComputeHash(orgStream);
            patchWriter.Write(orgHash);
            onHashCreated(new HashCalculatedEventArgs(orgFilePath, orgHash));
            modStream.Position = 0;
            byte[] modHash = hashAlgorithm.ComputeHash(modStream);
            patchWriter.Write(modHash);
            onHashCreated(new HashCalculatedEventArgs(modFilePath, modHash));
            onHashCreationFinished();
        }

        /// <summary>
        /// Difference is used instead of Offset because the offsets in this format are relative to
        /// where the previous record left the writer.
        /// </summary>
        protected override PatchingSystem.Block createBlock(BlockInformations blockInformations)
        {
            if (blockInformations.IsRLE)
                return new RLEBlock(blockInformations.Difference, blockInformations.Length);
            else
                return new Block(blockInformations.Difference, blockInformations.Length);
        }
    }
}
