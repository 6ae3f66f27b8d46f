using System;
using System.Linq;

namespace DralaDor.PatchingSystem.IPS
{
    /// <summary>
    /// IPS numbers are big-endian: 3 bytes for offsets, 2 for sizes.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Ermittelt den Offset.
        /// </summary>
        /// <param name="bytes">Die Bytes, die den Offset darstellen.</param>
        /// <returns>Der Offset.</returns>
        public static int GetOffset(byte[] bytes)
        {
            if (bytes.Length != 3) throw new FormatException();
            // e.g. {0x01, 0x02, 0x03} gives 0x010000 + 0x0203 = 0x010203.
            return (bytes[0]<<16) + GetSize(bytes.Skip(1).ToArray());
        }

        /// <summary>
        /// Verschlüsselt den Offset.
        /// </summary>
        /// <param name="offset">Der Offset, der verschlüsselt werden soll.</param>
        /// <returns>Den verschlüsselten Offset.</returns>
        public static byte[] GetOffset(long offset)
        {
            // Only the low 24 bits survive; e.g. 0x1234567 encodes as {0x23, 0x45, 0x67}.
            byte[] bytes = GetSize(offset);
            return new byte[] { (byte)((offset & 0xFF0000) >> 16), bytes[0], bytes[1] };
        }

        /// <summary>
        /// Ermittelt die Länge.
        /// </summary>
        /// <param name="bytes">Die Bytes, die die Länge darstellen.</param>
        /// <returns>Die Länge.</returns>
        public static int GetSize(byte[] bytes)
        {
            // Any other length throws, e.g. a short read at the end of the patch.
            if (bytes.Length != 2) throw new FormatException();
            return (bytes[0]<<8) + bytes[1];
        }

        /// <summary>
        /// Verschlüsselt die Länge.
        /// </summary>
        /// <param name="size">Die Länge, die verschlüsselt werden soll.</param>
        /// <returns>Die verschlüsselte Länge.</returns>
        public static byte[] GetSize(long size)
        {
            byte[] sizeArray = new byte[2];
            // e.g. 0x1234 gives {0x12, 0x34}; higher bits are dropped, so 0x10000 gives {0x00,
            // 0x00}, which reads back as the RLE marker.
            sizeArray[0] = (byte)((size & 0xFF00) >> 8);
            sizeArray[1] = (byte)(size & 0xFF);
            return sizeArray;
        }
    }
}
