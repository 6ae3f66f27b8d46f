/*
 * Tests the RHRPS, UPS and IPS patch creators and the applier against one another and against
 * hand-built IPS and UPS files. Creation and application report their end through events, so the
 * create and apply helpers subscribe first, start the work and wait on a ManualResetEvent that any
 * ending event sets. All files go into one temporary folder, and original() returns the same
 * seeded 4000 bytes every time, so a test can rebuild the expected data at will.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using DralaDor.PatchingSystem;
using Force.Crc32;
using Xunit;
using PatchingSystemType = DralaDor.PatchingSystem.Constants.PatchingSystem;

namespace DralaDor.Tests
{
    public class PatchingTests
    {
        static readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dralador-patching-" + Guid.NewGuid())).FullName;

        static string file(string name, byte[] data)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        static byte[] original()
        {
            // A fixed seed gives the same bytes on every call.
            var random = new Random(7);
            var data = new byte[4000];
            random.NextBytes(data);
            return data;
        }

        /// <summary>
        /// Creates a patch as MainForm does and waits for its end; returns the event that ended it.
        /// </summary>
        static string create(PatchCreator patchCreator, Action<PatchCreator> onStarted = null, bool cancelAtStart = false)
        {
            string result = null;
            // Set by whichever ending event fires; the 30-second wait turns a run that never ends
            // into a failed assertion instead of a hang.
            var done = new ManualResetEvent(false);
            patchCreator.Finished += (s, e) => { result = "Finished"; done.Set(); };
            patchCreator.Canceled += (s, e) => { result = "Canceled"; done.Set(); };
            patchCreator.TooLongFileDetected += (s, e) => { result = "TooLong"; done.Set(); };
            // Hooking BlockCreationStarted lets a test act, for example cancel, while the work is
            // under way.
            if (onStarted != null)
                patchCreator.BlockCreationStarted += (s, e) => onStarted(patchCreator);
            patchCreator.Start();
            if (cancelAtStart)
                patchCreator.Cancel();
            Assert.True(done.WaitOne(30000));
            return result;
        }

        static string apply(PatchApplier patchApplier, bool ignore = false, Action<PatchApplier> onStarted = null, bool cancelAtStart = false)
        {
            var results = new List<string>();
            var done = new ManualResetEvent(false);
            patchApplier.Finished += (s, e) => { results.Add("Finished"); done.Set(); };
            patchApplier.Canceled += (s, e) => { results.Add("Canceled"); done.Set(); };
            patchApplier.VerificationFailed += (s, e) => { results.Add("VerificationFailed"); done.Set(); };
            // With ignore set, the handler marks the event ignored and does not signal, so the
            // work goes on and every later event is recorded in order, giving for example
            // "InvalidHash,InvalidHash,Finished".
            patchApplier.InvalidHashCalculated += (s, e) => { results.Add("InvalidHash"); e.Ignore = ignore; if (!ignore) done.Set(); };
            if (onStarted != null)
                patchApplier.BlockProcessingStarted += (s, e) => onStarted(patchApplier);
            patchApplier.Start();
            if (cancelAtStart)
                patchApplier.Cancel();
            Assert.True(done.WaitOne(30000));
            return string.Join(",", results);
        }

        public static IEnumerable<object[]> Cases()
        {
            // The same-length file flips the first and last bytes and overwrites a 40-byte run
            // with 0x42 and a 20-byte run with zeros.
            byte[] org = original();
            byte[] same = (byte[])org.Clone();
            same[0] ^= 0xFF;
            same[org.Length - 1] ^= 0xFF;
            for (int i = 100; i < 140; i++) same[i] = 0x42;
            for (int i = 500; i < 520; i++) same[i] = 0;
            // Longer appends 30 bytes of 9 and five more, giving 4035 bytes, and flips a bit of
            // byte 10; shorter keeps 2500 bytes and flips a bit of its last one.
            byte[] longer = org.Concat(Enumerable.Repeat((byte)9, 30)).Concat(new byte[] { 1, 0, 0, 2, 3 }).ToArray();
            longer[10] ^= 1;
            byte[] shorter = org.Take(2500).ToArray();
            shorter[2499] ^= 1;
            // Three formats by three modified files give nine cases.
            foreach (PatchingSystemType system in new[] { PatchingSystemType.RHRPS, PatchingSystemType.UPS, PatchingSystemType.IPS })
                foreach (var mod in new[] { same, longer, shorter })
                    yield return new object[] { system, mod };
        }

        [Theory]
        [MemberData(nameof(Cases))]
        public void CreatedPatchRebuildsTheModifiedFile(PatchingSystemType system, byte[] mod)
        {
            // The length tells the cases of one format apart: 4000, 4035 or 2500.
            string name = system + "-" + mod.Length;
            string org = file(name + ".org", original()), modPath = file(name + ".mod", mod), patch = Path.Combine(dir, name + ".patch"), target = Path.Combine(dir, name + ".out");

            Assert.Equal("Finished", create(new FTPPatchCreator(patch, org, modPath, system)));
            Assert.Equal(system, PatchingSystem.Utilities.VerifyPatchFile(patch));
            Assert.Equal("Finished", apply(new PatchApplier(patch, org, target, true)));
            Assert.Equal(mod, File.ReadAllBytes(target));

            // Without a target the original is patched in place.
            Assert.Equal("Finished", apply(new PatchApplier(patch, org, true)));
            Assert.Equal(mod, File.ReadAllBytes(org));
        }

        [Fact]
        public void PublishedIpsPatchApplies()
        {
            string org = file("ips.org", new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            var patch = new List<byte>(Encoding.ASCII.GetBytes("PATCH"));
            patch.AddRange(new byte[] { 0, 0, 1, 0, 2, 0xAA, 0xBB });       // offset 1, two bytes
            // A size of zero marks a run: a two-byte count and one byte to repeat.
            patch.AddRange(new byte[] { 0, 0, 5, 0, 0, 0, 3, 0xCC });       // RLE: offset 5, three times 0xCC
            patch.AddRange(Encoding.ASCII.GetBytes("EOF"));
            // After EOF, three more bytes give the length to cut the output to.
            patch.AddRange(new byte[] { 0, 0, 9 });                          // truncated to 9 bytes
            string target = Path.Combine(dir, "ips.out");

            Assert.Equal("Finished", apply(new PatchApplier(file("ips.patch", patch.ToArray()), org, target, true)));
            // Bytes 1 and 2 become AA and BB, bytes 5 to 7 become CC, and the truncation drops the
            // last of the ten bytes.
            Assert.Equal(new byte[] { 0, 0xAA, 0xBB, 3, 4, 0xCC, 0xCC, 0xCC, 8 }, File.ReadAllBytes(target));
        }

        [Fact]
        public void PublishedUpsPatchApplies()
        {
            byte[] orgData = { 10, 20, 30, 40, 50, 60 };
            byte[] modData = { 10, 21, 30, 40, 50, 60, 0, 7 };
            // Each size fits one byte because the high bit marks the last byte of a number: 0x86
            // is 6 and 0x88 is 8.
            var patch = new List<byte>(Encoding.ASCII.GetBytes("UPS1")) { 0x86, 0x88 }; // sizes 6 and 8
            // 20 ^ 21 is 1, so XORing it into byte 1 turns 20 into 21.
            patch.AddRange(new byte[] { 0x81, 20 ^ 21, 0 });                 // skip 1, one XOR byte, end
            // The terminating zero also moves the pointer, so after the first hunk it stands at 3
            // and skipping 4 reaches 7; output bytes past the original start as zero, so XOR with
            // 7 writes 7.
            patch.AddRange(new byte[] { 0x84, 7, 0 });                       // skip 4 (the zero at 6 stays), 7 at 7
            patch.AddRange(BitConverter.GetBytes(Crc32Algorithm.Compute(orgData)));
            patch.AddRange(BitConverter.GetBytes(Crc32Algorithm.Compute(modData)));
            // The patch CRC covers every byte before it, including the two CRCs just added.
            patch.AddRange(BitConverter.GetBytes(Crc32Algorithm.Compute(patch.ToArray())));
            string target = Path.Combine(dir, "ups.out");

            Assert.Equal("Finished", apply(new PatchApplier(file("ups.patch", patch.ToArray()), file("ups.org", orgData), target, true)));
            Assert.Equal(modData, File.ReadAllBytes(target));
        }

        [Fact]
        public void CreatedUpsPatchFollowsTheFormat()
        {
            byte[] orgData = original(), modData = (byte[])Cases().First(c => (PatchingSystemType)c[0] == PatchingSystemType.UPS)[1];
            string patchPath = Path.Combine(dir, "format.ups");
            Assert.Equal("Finished", create(new PatchCreator(patchPath, file("format.org", orgData), file("format.mod", modData), PatchingSystemType.UPS)));
            byte[] patch = File.ReadAllBytes(patchPath);

            // Read as the format describes it: sizes, XOR hunks ended by a zero, three CRC32 little-endian.
            int position = 4;
            // Adds seven bits per byte and stops at a byte with the high bit set; after each other
            // byte the next weight is added as well, so no number has two encodings. The bytes 00
            // 81 decode as 0, then 128, then 128 + 1 × 128 = 256.
            Func<long> decode = () =>
            {
                long value = 0, shift = 1;
                while (true)
                {
                    byte x = patch[position++];
                    value += (x & 0x7f) * shift;
                    if ((x & 0x80) != 0) return value;
                    shift <<= 7;
                    value += shift;
                }
            };
            Assert.Equal("UPS1", Encoding.ASCII.GetString(patch, 0, 4));
            Assert.Equal(orgData.Length, decode());
            // The output is sized to the modified length and starts with as much of the original
            // as fits.
            byte[] output = new byte[decode()];
            Array.Copy(orgData, output, Math.Min(orgData.Length, output.Length));
            // The last twelve bytes are the three CRCs, so hunks are read until then.
            for (long pointer = 0; position < patch.Length - 12; )
            {
                pointer += decode();
                // x starts at 1 only to enter the loop; bytes are XORed in until the zero that
                // ends the hunk, and the pointer steps past that zero too. Bytes beyond the output
                // are skipped.
                for (byte x = 1; x != 0; pointer++)
                {
                    x = patch[position++];
                    if (pointer < output.Length) output[pointer] ^= x;
                }
            }
            Assert.Equal(modData, output);
            // The CRCs follow in the order original, modified, patch; the patch CRC covers
            // everything before its own four bytes.
            Assert.Equal(Crc32Algorithm.Compute(orgData), BitConverter.ToUInt32(patch, patch.Length - 12));
            Assert.Equal(Crc32Algorithm.Compute(modData), BitConverter.ToUInt32(patch, patch.Length - 8));
            Assert.Equal(Crc32Algorithm.Compute(patch, 0, patch.Length - 4), BitConverter.ToUInt32(patch, patch.Length - 4));
        }

        [Fact]
        public void UpsPatchAppliedToTheModifiedFileGivesBackTheOriginal()
        {
            foreach (object[] c in Cases().Where(c => (PatchingSystemType)c[0] == PatchingSystemType.UPS && ((byte[])c[1]).Length != 4000))
            {
                byte[] mod = (byte[])c[1];
                string name = "back-" + mod.Length, modPath = file(name + ".mod", mod), patch = Path.Combine(dir, name + ".ups"), target = Path.Combine(dir, name + ".out");
                Assert.Equal("Finished", create(new PatchCreator(patch, file(name + ".org", original()), modPath, PatchingSystemType.UPS)));
                // The same patch applied to the modified file must give back the original, since
                // UPS stores both sizes and XOR undoes itself.
                Assert.Equal("Finished", apply(new PatchApplier(patch, modPath, target, true)));
                Assert.Equal(original(), File.ReadAllBytes(target));
            }
        }

        [Theory]
        [InlineData(PatchingSystemType.UPS)]
        [InlineData(PatchingSystemType.RHRPS)]
        public void VerificationDetectsAWrongOriginal(PatchingSystemType system)
        {
            byte[] mod = original();
            mod[3] ^= 1;
            string patch = Path.Combine(dir, "wrong." + system);
            Assert.Equal("Finished", create(new PatchCreator(patch, file("wrong.org", original()), file("wrong.mod", mod), system)));
            // 4000 zero bytes: the right length but the wrong content.
            string wrong = file("wrong.other", new byte[4000]), target = Path.Combine(dir, "wrong.out");

            // Without ignoring, the first hash event ends the run.
            Assert.Equal("InvalidHash", apply(new PatchApplier(patch, wrong, target, true)));
            // Ignored, the wrong original and then the target fail their hashes, and the patching finishes.
            Assert.Equal("InvalidHash,InvalidHash,Finished", apply(new PatchApplier(patch, wrong, target, true), ignore: true));
            // With the last constructor argument false, the same wrong original finishes without
            // any hash event.
            Assert.Equal("Finished", apply(new PatchApplier(patch, wrong, target, false)));
        }

        [Fact]
        public void AFileThatIsNoPatchFailsVerification()
        {
            // Plain text matches no patch format, so VerificationFailed is the only event.
            Assert.Equal("VerificationFailed", apply(new PatchApplier(file("text.txt", Encoding.ASCII.GetBytes("no patch here")), file("text.org", original()), Path.Combine(dir, "text.out"), true)));
        }

        [Fact]
        public void IpsRefusesModifiedFilesOver16MiB()
        {
            string patch = Path.Combine(dir, "big.ips");
            // 0x1000001 is one byte over 16 MiB; the creator must report TooLong and leave no
            // patch file behind.
            Assert.Equal("TooLong", create(new PatchCreator(patch, file("big.org", new byte[16]), file("big.mod", new byte[0x1000001]), PatchingSystemType.IPS)));
            Assert.False(File.Exists(patch));
        }

        [Fact]
        public void CreationAndApplicationCanBeCanceled()
        {
            byte[] mod = original();
            // Flipping every 50th byte spreads 80 changes over the whole file.
            for (int i = 0; i < mod.Length; i += 50) mod[i] ^= 1;
            string org = file("cancel.org", original()), patch = Path.Combine(dir, "cancel.rhrps");
            // Cancel is called as soon as the first block starts.
            Assert.Equal("Canceled", create(new PatchCreator(patch, org, file("cancel.mod", mod), PatchingSystemType.RHRPS), creator => creator.Cancel()));

            Assert.Equal("Finished", create(new PatchCreator(patch, org, file("cancel.mod", mod), PatchingSystemType.RHRPS)));
            // The applier is canceled when its first block starts processing.
            Assert.Equal("Canceled", apply(new PatchApplier(patch, org, Path.Combine(dir, "cancel.out"), true), onStarted: applier => applier.Cancel()));

            // Canceled right after the start, before the worker has read the patch.
            Assert.Equal("Canceled", apply(new PatchApplier(patch, org, Path.Combine(dir, "cancel.out"), true), cancelAtStart: true));
            Assert.Equal("Canceled", create(new PatchCreator(patch, org, file("cancel.mod", mod), PatchingSystemType.RHRPS), cancelAtStart: true));
        }
    }
}
