/*
 * Lists the patch formats and maps each one except Null to the ASCII header bytes that identify
 * it.
 */
using System.Collections.Generic;
using System.Text;

namespace DralaDor.PatchingSystem
{
    public static class Constants
    {
        public enum PatchingSystem
        {
            Null,
            RHRPS,
            UPS,
            IPS
        }

        /// <summary>
        /// The IPS array holds five bytes and the others hold four, so each header check must use
        /// its own array's length; looking up Null throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<PatchingSystem, byte[]> MagicBytes = new Dictionary<PatchingSystem, byte[]>()
        {
            { PatchingSystem.RHRPS, Encoding.ASCII.GetBytes("RHRP") },
            { PatchingSystem.UPS, Encoding.ASCII.GetBytes("UPS1") },
            { PatchingSystem.IPS, Encoding.ASCII.GetBytes("PATCH") }
        };
    }
}
