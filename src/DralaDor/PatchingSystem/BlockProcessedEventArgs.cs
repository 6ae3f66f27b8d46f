/*
 * Read-only event payload carrying a total length, a current position, and the offset and length
 * of the block just processed. The constructor fixes all four values.
 */
using System;

namespace DralaDor.PatchingSystem
{
    public class BlockProcessedEventArgs : EventArgs
    {
        private long length;
        private long position;
        private long blockOffset;
        /// <summary>
        /// Declared long, unlike the int Block.Length, so any block length widens into it without
        /// loss.
        /// </summary>
        private long blockLength;

        public long Length
        {
            get
            {
                return length;
            }
        }

        public long Position
        {
            get
            {
                return position;
            }
        }

        public long BlockOffset
        {
            get
            {
                return blockOffset;
            }
        }

        public long BlockLength
        {
            get
            {
                return blockLength;
            }
        }

        public BlockProcessedEventArgs(long length, long position, long blockOffset, long blockLength)
        {
            this.length = length;
            this.position = position;
            this.blockOffset = blockOffset;
            this.blockLength = blockLength;
        }
    }
}
