using System;
using System.IO;
using System.Linq;

namespace DralaDor.PatchingSystem.RHRPS
{
    /// <summary>
    /// Stellt Methoden zum Erstellen und Anwenden von Spieländerungsblöcken, die RLE auf Spielabbildern bereit.
    /// </summary>
    public class RLEBlock : PatchingSystem.Block
    {
        public RLEBlock(long offset, int length)
            : base(offset, length) { }

        public override void Apply(BinaryReader patchFileReader, BinaryReader orgFileReader, BinaryWriter modFileWriter)
        {
            // The fill byte is read first; the offset is relative to the writer's position, as in
            // Block.
            byte value = patchFileReader.ReadByte();
            long position = modFileWriter.BaseStream.Position + Offset;
            if (Offset < 0 || Length < 0 || position + Length > modFileWriter.BaseStream.Length)
                throw new InvalidDataException();
            // The buffer is capped at 81920 bytes and reused, so a 200000-byte run is written as
            // 81920 + 81920 + 36160.
            byte[] modFileData = Enumerable.Repeat(value, Math.Min(Length, 81920)).ToArray();
            modFileWriter.BaseStream.Position = position;
            int remaining = Length;
            while (remaining > 0)
            {
                int count = Math.Min(remaining, modFileData.Length);
                modFileWriter.Write(modFileData, 0, count);
                remaining -= count;
            }
        }

        public override void Write(BinaryWriter patchWriter, MemoryStream orgStream, MemoryStream modStream)
        {
            // modStream stands just past the run, so one step back reads a byte of the run.
            modStream.Position--;
            patchWriter.Write(Utilities.vlEncode(Offset)); // Flie-Offset
            // The zero length is the RLE marker getBlock tests for.
            patchWriter.Write(Utilities.vlEncode(0)); // Länge des normale Datenblocks, der geschrieben werden soll
            patchWriter.Write(Utilities.vlEncode(Length)); // Länge des RLE-Datenblocks, der geschrieben werden soll
            patchWriter.Write((byte)modStream.ReadByte()); // Zu wiederholendes Byte
        }
    }
}
