/*
 * Implements the IPS format on top of the shared patch base. Creation writes the magic bytes, lets
 * the base emit records, then writes the ASCII bytes EOF and, only when the files differ in
 * length, a 3-byte big-endian target length. Reading parses records made of a 3-byte offset and a
 * 2-byte size; a size of zero marks an RLE record that is followed by a 2-byte count. Offsets are
 * 24-bit, so modified files longer than 16 MiB are refused before creation.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace DralaDor.PatchingSystem.IPS
{
    /// <summary>
    /// Stellt Methoden zum Erstellen sowie Anwenden von Patches mit dem IPS-Patchsystem bereit.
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
                return Constants.PatchingSystem.IPS;
            }
        }

        /// <summary>
        /// Erstellt eine neue Patchdatei.
        /// </summary>
        /// <param name="filePath">Der Pfad zu der Datei.</param>
        public Patch(string filePath)
            : base(filePath) { }

        public override void Create(string orgFilePath, string modFilePath)
        {
            // 0x1000000 is 16,777,216, one more than the largest 3-byte offset. A longer modified
            // file raises TooLongFileDetected, and no patch is created.
            if (new FileInfo(modFilePath).Length > 0x1000000)
            {
                onTooLongFileDetected(new FileTooLongEventArgs(modFilePath, new FileInfo(modFilePath).Length, 0x1000000));
            }
            else
                base.Create(orgFilePath, modFilePath);
        }

        protected override void applyBlocks(BinaryReader orgFileReader, BinaryWriter modFileWriter)
        {
            // The base runs the record loop; when it returns, the patch stream sits at the EOF
            // marker.
            base.applyBlocks(orgFileReader, modFileWriter);
            if (ApplicationCancellationPending)
                return;
            patchFile.Position += 3; // EOF überspringen
            byte[] patchedModSize;
            // ReadBytes returns fewer than 3 bytes when the patch ends after EOF, and in that case
            // the target length is left unchanged. The bytes 01 00 00, for example, give 65,536.
            if ((patchedModSize = patchReader.ReadBytes(3)).Length == 3) // Dateilänge vorhanden?
            {
                modFileWriter.BaseStream.SetLength(Utilities.GetOffset(patchedModSize));
                onFileLengthChanged(new FileLengthChangedEventArgs((modFileWriter.BaseStream as FileStream).Name, modFileWriter.BaseStream.Length));
            }
        }

        /// <summary>
        /// Lädt einen Spielabbildänderungsblock aus der Patchdatei.
        /// </summary>
        /// <returns>Passender Spielabbildänderungsblock.</returns>
        protected override PatchingSystem.Block getBlock()
        {
            // With a length trailer the marker starts at Length - 6, and without one at Length -
            // 3, so in both cases the loop stops on reaching it.
            if (patchFile.Position < patchFile.Length - 6) // 6 = EOF-Länge + 3-Byte-Adresse
            {
                byte[] blockInformationArray = patchReader.ReadBytes(5);
                int offset = Utilities.GetOffset(blockInformationArray.Take(3).ToArray());
                int size = Utilities.GetSize(blockInformationArray.Skip(3).ToArray());
                // A size of zero cannot describe a data record, so it marks an RLE record.
                if (size == 0) // RLE
                {
                    // The two bytes after the zero size hold the repeat count; RLEBlock.Apply
                    // reads the value byte later.
                    blockInformationArray = patchReader.ReadBytes(2);
                    size = Utilities.GetSize(blockInformationArray);
                    return new RLEBlock(offset, size);
                }
                else
                    return new Block(offset, size);
            }
            else
                return null;
        }

        /// <summary>
        /// Erstellt Spielabbildänderungsblöcke anhand der Unterschiede der beiden übergebenen Datenströmen.
        /// </summary>
        /// <param name="orgStream">Der Datenstrom des Spielabbildes.</param>
        /// <param name="modStream">Der Datenstrom des Modifizierten Spielabbildes.</param>
        protected override void createBlocks(MemoryStream orgStream, MemoryStream modStream)
        {
            patchWriter.Write(Constants.MagicBytes[this.PatchingSystem]);
            onMagicBytesWritten();
            base.createBlocks(orgStream, modStream);
            if (CreationCancellationPending)
                return;
            string eof = "EOF";
            patchWriter.Write(Encoding.ASCII.GetBytes(eof));
            onEOFBytesWritten(eof);
            // The trailer is written only on a length change; GetOffset keeps the low 24 bits of
            // the length.
            if (orgStream.Length != modStream.Length) // Dateilängenänderung
            {
                patchWriter.Write(Utilities.GetOffset(modStream.Length));
                onFileLengthCalculated(new FileLengthCalculatedEventArgs(modFilePath, modStream.Length));
            }
        }

        /// <summary>
        /// IPS records use the absolute Offset; it fits in an int because Create rejects modified
        /// files above 16 MiB.
        /// </summary>
        protected override PatchingSystem.Block createBlock(BlockInformations blockInformations)
        {
            if (blockInformations.IsRLE)
                return new RLEBlock((int)blockInformations.Offset, blockInformations.Length);
            else
                return new Block((int)blockInformations.Offset, blockInformations.Length);
        }
    }
}
