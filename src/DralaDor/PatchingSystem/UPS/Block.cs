/*
 * Represents a UPS hunk: the XOR of original and modified bytes, closed by a zero byte, placed
 * Offset bytes after where the previous hunk ended. Apply moves both streams forward by Offset,
 * reads patch bytes up to the zero, XORs them with as many original bytes (zero past the
 * original's end) and writes the result. It then steps past the terminator. Write builds the same
 * bytes for the hunk that ends at the mod stream's position.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace DralaDor.PatchingSystem.UPS
{
    /// <summary>
    /// Stellt Methoden zum Erstellen und Anwenden von UPS-Patchblöcken bereit.
    /// </summary>
    public class Block : PatchingSystem.Block
    {
        /// <summary>
        /// Erstellt einen neuen Patchblock.
        /// </summary>
        /// <param name="offset">Der datei-Offset zum Schreiben im Patch.</param>
        /// <param name="length">Die Länge des zu schreibenden Patchs.</param>
        public Block(long offset, int length)
            : base(offset, length) { }

        public override void Apply(BinaryReader patchFileReader, BinaryReader orgFileReader, BinaryWriter modFileWriter)
        {
            List<byte> patchData = new List<byte>();
            // Offset is relative, so it is added to the current position rather than assigned.
            orgFileReader.BaseStream.Position += Offset;
            modFileWriter.BaseStream.Position += Offset;
            byte patchByte;
            // A differing byte never XORs to zero, so the first zero ends the hunk.
            while ((patchByte = patchFileReader.ReadByte()) != 0)
            {
                patchData.Add(patchByte);
            }
            // getBlock creates hunks with length 0; the real length comes from the data read.
            Length = patchData.Count;
            byte[] orgFileData = orgFileReader.ReadBytes(Length);
            byte[] modFileData = new byte[Length];
            for (int i = 0; i < Length; i++)
            {
                try
                {
                    modFileData[i] = (byte)(orgFileData[i] ^ patchData[i]);
                }
                catch (IndexOutOfRangeException)
                {
                    // Past the original's end, ReadBytes returns a shorter array, and the original
                    // byte counts as zero, so the output byte is the patch byte itself.
                    modFileData[i] = (byte)(0 ^ patchData[i]);
                }
            }
            modFileWriter.Write(modFileData);
            // The terminator stands for one equal byte, so both streams step over it unchanged.
            orgFileReader.BaseStream.Position++;
            modFileWriter.BaseStream.Position++;
        }

        public override void Write(BinaryWriter patchWriter, MemoryStream orgStream, MemoryStream modStream)
        {
            byte[] patchData = new byte[Length];
            byte[] orgFileData = new byte[Length];
            byte[] modFileData = new byte[Length];
            // Length includes the terminator slot, and the stream sits just past it, so stepping
            // back lands on the hunk's first byte.
            modStream.Position -= Length;
            // Beyond the original's end, nothing is read and orgFileData stays zero-filled, so the
            // XOR yields the modified bytes.
            if (modStream.Position < orgStream.Length)
                orgStream.Position = modStream.Position;
            orgStream.Read(orgFileData, 0, Length);
            modStream.Read(modFileData, 0, Length);
            for (int i = 0; i < Length; i++)
            {
                try
                {
                    patchData[i] = (byte)(orgFileData[i] ^ modFileData[i]);
                }
                catch
                {
                    patchData[i] = (byte)(modFileData[i] ^ 0);
                }
            }
            patchWriter.Write(Utilities.vlEncode(Offset));
            // The last of the Length bytes is the terminator slot and is written as a literal
            // zero. A hunk covering bytes 5 to 7, with byte 8 equal, has Length 4: three XOR bytes
            // and then the zero.
            patchWriter.Write(patchData, 0, Length - 1);
            patchWriter.Write((byte)0);
        }
    }
}
