/*
 * Represents an IPS run-length record: Length copies of a single byte starting at an absolute
 * offset. Apply reads the value byte from the patch and writes the run. Write emits the offset, a
 * zero size marking RLE, the run length and the byte.
 */
using System.IO;
using System.Linq;

namespace DralaDor.PatchingSystem.IPS
{
    /// <summary>
    /// Stellt Methoden zum Erstellen und Anwenden von Spieländerungsblöcken, die RLE auf Spielabbildern bereit.
    /// </summary>
    public class RLEBlock : PatchingSystem.Block
    {
        public RLEBlock(int offset, int length)
            : base(offset, length) { }

        public override void Apply(BinaryReader patchFileReader, BinaryReader orgFileReader, BinaryWriter modFileWriter)
        {
            byte value = patchFileReader.ReadByte();
            byte[] modFileData = Enumerable.Repeat(value, Length).ToArray();
            modFileWriter.BaseStream.Position = Offset;
            modFileWriter.Write(modFileData);
        }

        public override void Write(BinaryWriter patchWriter, MemoryStream orgStream, MemoryStream modStream)
        {
            patchWriter.Write(Utilities.GetOffset(Offset)); // Offset
            patchWriter.Write(Utilities.GetSize(0)); // Länge
            patchWriter.Write(Utilities.GetSize(Length)); // RLE-Länge
            // The mod stream sits just past the run. Stepping back one byte reads its last byte,
            // which equals every byte of the run.
            modStream.Position--;
            patchWriter.Write((byte)modStream.ReadByte()); // Zu wiederholendes Byte
        }
    }
}
