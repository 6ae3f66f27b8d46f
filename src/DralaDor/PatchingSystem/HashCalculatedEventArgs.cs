/*
 * Event payload that sets a computed hash beside zero or more expected hashes. Both sides are
 * exposed as uppercase hex strings, rebuilt on every property read. An Ignore flag can be set by
 * handlers.
 */
using System;

namespace DralaDor.PatchingSystem
{
    public class HashCalculatedEventArgs : EventArgs
    {
        private string filePath;
        private byte[] calculatedHash;
        private byte[][] expectedHashes;
        private bool ignore = false;

        public string FilePath
        {
            get
            {
                return filePath;
            }
        }

        /// <summary>
        /// Two hex digits per byte, upper case, so the bytes 0x0A and 0xFF give "0AFF"; a null
        /// calculatedHash throws here on read, not in the constructor.
        /// </summary>
        public string CalculatedHash
        {
            get
            {
                string hash = "";
                foreach (byte b in calculatedHash)
                    hash += b.ToString("X2");
                return hash;
            }
        }

        /// <summary>
        /// Returns a new array on every read, with one string per expected hash in the order given.
        /// </summary>
        public string[] ExpectedHashes
        {
            get
            {
                string[] expectedHashStrings = new string[expectedHashes.Length];
                for (int i = 0; i < expectedHashes.Length; i++)
                {
                    string hash = "";
                    foreach (byte b in expectedHashes[i])
                        hash += b.ToString("X2");
                    expectedHashStrings[i] = hash;
                }

                return expectedHashStrings;
            }
        }

        /// <summary>
        /// The only mutable member; the constructor resets it to false and handlers may change it.
        /// </summary>
        public bool Ignore
        {
            get
            {
                return ignore;
            }
            set
            {
                ignore = value;
            }
        }

        public HashCalculatedEventArgs(string filePath, byte[] calculatedHash, byte[][] expectedHashes)
        {
            this.filePath = filePath;
            this.calculatedHash = calculatedHash;
            this.expectedHashes = expectedHashes;
            this.ignore = false;
        }

        public HashCalculatedEventArgs(string filePath, byte[] calculatedHash, byte[] expectedHash)
            : this(filePath, calculatedHash, new byte[][] { expectedHash })
        { }

        /// <summary>
        /// Passes an empty array as the single expected hash, so ExpectedHashes returns a
        /// one-element array holding an empty string, not an empty array.
        /// </summary>
        public HashCalculatedEventArgs(string filePath, byte[] calculatedHash)
            : this(filePath, calculatedHash, new byte[0])
        { }
    }
}
