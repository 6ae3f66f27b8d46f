using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace DralaDor.PatchingSystem
{
    /// <summary>
    /// Stellt Methoden zum ArbeitenmitPatchdateien bereit.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Ermittelt den datei-Offset des Blocks bzw. die Dateilänge anhand des variablen Längencodes.
        /// </summary>
        /// <param name="patchFileReader">Der Leser, mit den auf die Bytedaten der Patchdatei zugegriffen wird.</param>
        /// <returns>Die Bytedaten des variablen Längencodes.</returns>
        public static byte[] GetVLEBlock(BinaryReader patchFileReader)
        {
            // Collects bytes up to and including the first one with the high bit set, which ends a
            // VLE number.
            List<byte> vleBlock = new List<byte>();
            byte vleByte;
            do
            {
                vleByte = patchFileReader.ReadByte();
                vleBlock.Add(vleByte);
            }
            while (vleByte < 128);
            return vleBlock.ToArray();
        }

        /// <summary>
        /// Kodiert den datei-Offset des Blocks bzw. die Dateilänge mit variabler Länge.
        /// </summary>
        /// <param name="value">Der datei-Offset bzw. die Dateilänge, die kodiert werden soll.</param>
        /// <returns>Die kodierten Bytedaten des datei-Offsets bzw. der Dateilänge.</returns>
        public static byte[] vlEncode(long value)
        {
            // Seven bits per byte, low group first, high bit on the last byte; e.g. 127 gives
            // {0xFF}, 128 gives {0x00, 0x80}, 255 gives {0x7F, 0x80}.
            List<byte> encodedValue = new List<byte>();
            while (true)
            {
                byte byteValue = (byte)(value & 0x7f);
                value >>= 7;
                if (value == 0)
                {
                    encodedValue.Add((byte)(byteValue | 0x80));
                    return encodedValue.ToArray();
                }
                encodedValue.Add(byteValue);
                // Subtracting 1 after each non-final byte gives every value exactly one encoding;
                // vlDecode adds it back.
                value--;
            }
        }

        /// <summary>
        /// Dekodiert den datei-Offset des Blocks bzw. die Dateilänge, die mit variabler Länge kodiert wurden.
        /// </summary>
        /// <param name="vleBlock">Die kodierten Bytedaten des datei-Offsets bzw. der Dateilänge.</param>
        /// <returns>Der dekodierte datei-Offset bzw. die Dateilänge.</returns>
        public static long vlDecode(byte[] vleBlock)
        {
            long result = 0;
            int shift = 0;
            int index = 0;
            while (true)
            {
                result += (long)(vleBlock[index] & 0x7f) << shift;
                if ((vleBlock[index] & 0x80) != 0) break;
                shift += 7;
                // Undoes the decrement vlEncode makes after each continuation byte; e.g. {0x00,
                // 0x80} gives 0 + 128 + 0 = 128.
                result += 1L << shift;
                index++;
            }
            return result;
        }

        /// <summary>
        /// Ermittelt den Patchtyp anhand der Magic-Bytes der Patchdatei.
        /// </summary>
        /// <param name="filePath">Der Pfad der Patchdatei.</param>
        /// <returns>Der Patchtyp.</returns>
        public static Constants.PatchingSystem VerifyPatchFile(string filePath)
        {
            byte[] magicBytes;
            BinaryReader patchReader;
            int size;
            using(FileStream patchStream =new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                patchReader = new BinaryReader(patchStream);
                // Reads as many bytes as the longest magic; a shorter file yields fewer bytes, and
                // then a longer magic cannot match.
                size = (from y in Constants.MagicBytes
                        select y.Value.Length).Max();
                magicBytes = patchReader.ReadBytes(size);
            }
            // The first prefix match wins, in this order; Null when none matches.
            if (matchMagicBytes(Constants.PatchingSystem.RHRPS, magicBytes))
                return Constants.PatchingSystem.RHRPS;
            else if (matchMagicBytes(Constants.PatchingSystem.UPS, magicBytes))
                return Constants.PatchingSystem.UPS;
            else if (matchMagicBytes(Constants.PatchingSystem.IPS, magicBytes))
                return Constants.PatchingSystem.IPS;
            else
                return Constants.PatchingSystem.Null;
        }

        /// <summary>
        /// Überprüft die Zugriffsberechtigung für eine Datei.
        /// </summary>
        /// <param name="fileAccess">Die Zugriffsart auf die Datei.</param>
        /// <param name="filePath">Der Pfas zu der Datei, die überprüft werden soll.</param>
        /// <param name="fileMode">Der Dateiöffnungsart.</param>
        /// <returns>Wahr, wenn die Datei die benötigten Zugriffsberechtigung(en) bestizt. Falsch, wenn nicht.</returns>
        public static bool CheckFilePermissions(FileAccess fileAccess, string filePath, FileMode fileMode)
        {
            // Tested by opening the file with the given mode, so a creating mode can create or
            // truncate it; any exception gives false.
            if (fileAccess == FileAccess.Read)
            {
                try
                {
                    using (FileStream testStream = File.Open(filePath, fileMode, fileAccess))
                    { }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else if (fileAccess == FileAccess.Write)
            {
                try
                {
                    using (FileStream testStream = File.Open(filePath, fileMode, fileAccess))
                    {
                        return testStream.CanWrite;
                    }
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    using (FileStream testStream = File.Open(filePath, fileMode, fileAccess))
                    {
                        return testStream.CanRead && testStream.CanWrite;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Only as many leading bytes as the magic itself has are compared.
        /// </summary>
        private static bool matchMagicBytes(Constants.PatchingSystem patchingSystem, byte[] magicBytes)
        {
            return Constants.MagicBytes[patchingSystem]
                .SequenceEqual(magicBytes.Take(Constants.MagicBytes[patchingSystem].Length));
        }
    }
}
