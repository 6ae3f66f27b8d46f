/*
 * Defines the common shape of a patch block, an offset and a length set at construction. Apply
 * reads a patch reader and an original-file reader and writes a modified-file writer. Write emits
 * the block to a patch writer from in-memory original and modified streams.
 */
using System.IO;

namespace DralaDor.PatchingSystem
{
    public abstract class Block
    {
        public long Offset { get; protected set; }
        public int Length { get; protected set; }

        public Block(long offset, int length)
        {
            Offset = offset;
            Length = length;
        }

        public abstract void Apply(BinaryReader patchFileReader, BinaryReader orgFileReader, BinaryWriter modFileWriter);
        public abstract void Write(BinaryWriter patchWriter, MemoryStream orgStream, MemoryStream modStream);
    }

    /// <summary>
    /// Plain holder for a block's RLE flag, length, difference and offset; no code here sets or
    /// checks them.
    /// </summary>
    public class BlockInformations
    {
        public bool IsRLE { get; set; }
        public int Length { get; set; }
        public long Difference { get; set; }
        public long Offset { get; set; }
    }
}
