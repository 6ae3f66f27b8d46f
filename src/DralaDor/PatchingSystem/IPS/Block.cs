using System.IO;

namespace DralaDor.PatchingSystem.IPS
{
    /// <summary>
    /// Stellt Methoden zum Erstellen und Anwenden von Spieländerungsblöcken, die nicht RLE auf Spielabbildern bereit.
    /// </summary>
    public class Block : PatchingSystem.Block
    {
        /// <summary>
        /// Erstellt einen neuen Spielabbildänderungsblock.
        /// </summary>
        /// <param name="offset">Der Offset, an dem die Spielabbildänderungen von diesem Spielabbildänderungsblock beginnen sollen.</param>
        /// <param name="length">Gibt an, wie viele Bytes geschrieben werden sollen.</param>
        public Block(int offset, int length)
            : base (offset, length) { }

        /// <summary>
        /// Wendet diesen Spielabbildänderungsblock auf das modifizierte Spielabbild an.
        /// </summary>
        /// <param name="patchFileReader">Der Leser der Patchdatei.</param>
        /// <param name="orgFileReader">Der Leser des Spielabbildes.</param>
        /// <param name="modFileWriter">Der Schreiber des modifizierten Spielabbildes.</param>
        public override void Apply(BinaryReader patchFileReader, BinaryReader orgFileReader, BinaryWriter modFileWriter)
        {
            // The data bytes follow the 5-byte record header that getBlock already consumed;
            // Offset is absolute in the target.
            byte[] modData = patchFileReader.ReadBytes(Length);
            // Writing past the end of the target extends it.
            modFileWriter.BaseStream.Position = Offset;
            modFileWriter.Write(modData);
        }

        /// <summary>
        /// Schreibt diesen Spielabbildänderungsblock in die Patchdatei.
        /// </summary>
        /// <param name="patchWriter">Der Schreiber, mit dem auf den Patchdatenstrom mit Bytedaten zugeriffen wird.</param>
        /// <param name="orgStream">Der Datenstrom des Spielabbildes.</param>
        /// <param name="modStream">Der Datenstrom des Modifizierten Spielabbildes.</param>
        public override void Write(BinaryWriter patchWriter, MemoryStream orgStream, MemoryStream modStream)
        {
            // Write is called with modStream just past the changed bytes, so it steps back Length
            // bytes to read them.
            byte[] modData = new byte[Length];
            modStream.Position -= Length;
            modStream.Read(modData, 0, Length);
            // Record: 3-byte big-endian offset, 2-byte big-endian length, then the data; a length
            // of 0 would be read back as RLE, and only the low 16 bits of Length are kept.
            patchWriter.Write(Utilities.GetOffset(Offset)); // Offset
            patchWriter.Write(Utilities.GetSize(Length)); // Länge der Änderung
            patchWriter.Write(modData); // Spielabbildänderungen
        }
    }
}
