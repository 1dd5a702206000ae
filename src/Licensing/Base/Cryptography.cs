/*
 * Packs an object's bytes into 128-byte chunks with a checksum trailer, puts the chunks in random
 * order and rearranges the result with a key of two 32-byte vectors, then reverses all of that
 * when reading license data. Encrypt and Decrypt mirror each other step for step, and both use the
 * instance's hVector and vVector, which the constructor either draws at random or takes from a
 * License. Read splits a license's raw bytes into the protected license block, the two vectors and
 * an optional activation block, and decrypts each. The static string helpers write and read
 * fixed-size text fields padded with random bytes.
 */
using FennoRel.Generic;
using FennoRel.Helpers;
using Licensing.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Licensing.Base
{
    internal class Cryptography: IDisposable
    {
        protected internal const byte VectorDimension = 32;
        /// <summary>
        /// One byte per row or column of the 32x32 grid Shuffle works on; each byte chooses which
        /// VectorArray row permutes that row or column.
        /// </summary>
        protected internal byte[] hVector = new byte[VectorDimension];
        protected internal byte[] vVector = new byte[VectorDimension];
        protected internal const int PageSize = 1024;
        /// <summary>
        /// Any vector byte can index this table, so it must hold 256 rows; each row being a
        /// permutation of 0..31 is what lets UnShuffle invert Shuffle.
        /// </summary>
        private protected static byte[][] VectorArray = {
            // 256 permutation rows of the values 0..31 (placeholder)
        };
        private protected static Random r = new Random();
        private protected const byte ChunkLength = 128;
        private static string HexChars = "0123456789ABCDEF";

        /// <summary>
        /// Steps through data in 128-byte blocks; 128 bytes hold 1024 bits, the same count as the
        /// 32x32 grid Shuffle indexes.
        /// </summary>
        private protected void ShuffleBits(byte[] data)
        {
            int size = ChunkLength;
            int start = 0;
            while (start < data.Length)
            {
                byte[] block = ArrayHelper.ExtractBitArray(data, start, size);
                Shuffle(block);
                ArrayHelper.UpdateBits(data, start, block);
                start += size;
            }
        }
        private protected void UnShuffleBits(byte[] data)
        {
            int size = ChunkLength;
            int start = 0;
            while (start < data.Length)
            {
                byte[] block = ArrayHelper.ExtractBitArray(data, start, size);
                UnShuffle(block);
                ArrayHelper.UpdateBits(data, start, block);
                start += size;
            }
        }
        /// <summary>
        /// Treats the first 1024 bytes as a 32x32 grid: first reorders the cells of each column by
        /// that column's vVector row, then the cells of each row by its hVector row; data must be
        /// at least 1024 bytes long, and bytes past that are left unchanged.
        /// </summary>
        private protected void Shuffle(byte[] data)
        {
            byte[] tmp = new byte[data.Length];
            for (int i = 0; i < VectorDimension; i++)
                for (int j = 0; j < VectorDimension; j++)
                    tmp[j * VectorDimension + i] = data[VectorArray[vVector[i]][j] * VectorDimension + i];
            for (int i = 0; i < VectorDimension; i++)
                for (int j = 0; j < VectorDimension; j++)
                    data[i * VectorDimension + j] = tmp[i * VectorDimension + VectorArray[hVector[i]][j]];
        }
        /// <summary>
        /// Undoes Shuffle by running the row pass first and the column pass second, writing back to
        /// the positions Shuffle read from.
        /// </summary>
        private protected void UnShuffle(byte[] data)
        {
            byte[] tmp = new byte[data.Length];
            for (int i = 0; i < VectorDimension; i++)
                for (int j = 0; j < VectorDimension; j++)
                    tmp[i * VectorDimension + VectorArray[hVector[i]][j]] = data[i * VectorDimension + j];
            for (int i = 0; i < VectorDimension; i++)
                for (int j = 0; j < VectorDimension; j++)
                    data[VectorArray[vVector[i]][j] * VectorDimension + i] = tmp[j * VectorDimension + i];
        }
        private protected void GenerateVectors()
        {
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(hVector);
                rng.GetBytes(vVector);
            }
        }
        private protected static byte CalcXor(byte[] data, int length)
        {
            byte xor = 0;
            for (int i = 0; i < length; i++)
                xor ^= data[i];
            return xor;
        }
        /// <summary>
        /// Starting from 12, adds modulo 204 the product of bits 2-3 of each byte's low and high
        /// nibbles; for byte 0xCC this gives 12 + 12*12 = 156.
        /// </summary>
        private protected static byte CalcCCMod(byte[] data, int length)
        {
            byte modulator = 12;
            for (int i = 0; i < length; i++)
            {
                byte lo = (byte)(data[i] & 0xC);
                byte hi = (byte)((data[i] >> 0x4) & 0xC);
                byte check = (byte)(lo * hi);
                modulator = (byte)((modulator + check) % 204);
            }
            return modulator;
        }
        /// <summary>
        /// Replaces data with the joined payloads only on success; an exception from a helper or a
        /// repeated sequence byte also yields false.
        /// </summary>
        private protected bool Decrypt(ref byte[] data)
        {
            try
            {
                UnShuffleBits(data);
                UnShuffle(data);

                var cc = MathHelper.Ceil(data.Length, ChunkLength);
                var unsorted = new Dictionary<int, byte[]>();

                for (int i = 0; i < cc; i++)
                {
                    var chunk = ArrayHelper.Slice(data, i * ChunkLength, ChunkLength);
                    var len = chunk.Length;
                    // A chunk fails if either trailer byte no longer matches its first 125 bytes.
                    if ((CalcXor(chunk, len - 3) != chunk[len - 3]) || (CalcCCMod(chunk, len - 3) != chunk[len - 2])) return false;
                    unsorted.Add(chunk[len - 1], chunk);
                }

                // Sorting by the sequence byte restores the order Encrypt wrote, then the three
                // trailer bytes are dropped; the random fill after the object's bytes stays in the
                // result.
                data = unsorted.OrderBy(c => c.Key).SelectMany(cv => ArrayHelper.Slice(cv.Value, 0, cv.Value.Length - 3)).ToArray();

                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Runs the reverse of Decrypt: builds chunks with a trailer, puts them in random order,
        /// then applies Shuffle and ShuffleBits.
        /// </summary>
        protected internal byte[] Encrypt(object obj) 
        {
            var raw = Bytes.ObjectToBytes(obj);
            // Makes room for 128-byte chunks of 125 payload bytes each, rounded up to whole
            // 1024-byte pages; a 300-byte object needs 3 chunks, or 384 bytes, so one page.
            var len = (int)((MathHelper.Ceil(MathHelper.Ceil(raw.Length, 125) * ChunkLength, PageSize)) * PageSize);
            var data = new byte[len];
            r.NextBytes(data);
            System.Buffer.BlockCopy(raw, 0, data, 0, raw.Length);
            var cc = MathHelper.Ceil(len, ChunkLength);
            var unsorted = new Dictionary<int, byte[]>();
            byte summ = 0;
            for (int i = 0; i < cc; i++)
            {
                byte[] chunk = new byte[ChunkLength];
                // The cc chunks read only cc * 125 bytes, so the random tail of data is never
                // carried into the output; with len 1024, 1000 bytes are used.
                System.Buffer.BlockCopy(data, i * (ChunkLength - 3), chunk, 0, (ChunkLength - 3));
                chunk[ChunkLength - 3] = CalcXor(chunk, ChunkLength - 3);
                chunk[ChunkLength - 2] = CalcCCMod(chunk, ChunkLength - 3);
                // The sequence byte grows by 1 to 14 per chunk, so Decrypt can sort the chunks
                // back into order.
                chunk[ChunkLength - 1] = (summ = (byte)(summ + (byte)(1 + r.Next(14))));
                // Random keys decide the chunk order in the output; a repeated key makes Add
                // throw.
                unsorted.Add(r.Next(), chunk);
            }
            data = unsorted.OrderBy(c => c.Key).SelectMany(cv => cv.Value).ToArray();
            Shuffle(data);
            ShuffleBits(data);
            
            return data;
        }
        /// <summary>
        /// Reads text up to the first byte below 9, the terminator range EncodeString writes; with
        /// no terminator or null input the result is empty.
        /// </summary>
        internal static string DecodeLicenseString(byte[] buff)
        {
            if (buff == null) return "";
            var ndx = Array.FindIndex(buff, c => c < 0x9);
            if (ndx == -1) return "";
            return Encoding.ASCII.GetString(ArrayHelper.Slice(buff, 0, ndx));
        }
        internal static bool ValidChars(string str)
        {
            // Rejecting characters below 32 keeps text free of bytes under 9, which
            // DecodeLicenseString would take as the terminator.
            return !(str.Any(c => (byte)c < 32));
        }
        internal static bool ValidHexChars(string str)
        {
            return !(str.Any(c => !HexChars.Contains(char.ToUpper(c))));
        }
        /// <summary>
        /// Writes at most fieldsize - 1 ASCII characters so the terminator always fits; "ABC" with
        /// fieldsize 8 gives A, B, C, a terminator from 0 to 8, then four random bytes.
        /// </summary>
        internal static byte[] EncodeString(string str, int fieldsize)
        {
            byte[] data = new byte[fieldsize];
            r.NextBytes(data);
            int len = Math.Min(str.Length, fieldsize - 1);
            Array.Copy(System.Text.Encoding.ASCII.GetBytes(str.Substring(0, len)), (int)0, data, 0, len);
            data[len] = (byte)r.Next(0x9);
            return data;
        }
        /// <summary>
        /// Without a license the instance gets fresh random vectors for encrypting; with one it
        /// uses the license's vectors.
        /// </summary>
        public Cryptography(License lic)
        {
            license = lic;
            if (license == null) GenerateVectors(); else { hVector = lic.hVector; vVector = lic.vVector; }
        }
        private readonly License license;

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// Expects rawdata to hold up to 1024 protected license bytes, then hVector and vVector,
        /// then any activation bytes, all decrypted with those same vectors.
        /// </summary>
        public void Read() {
            // For 2112 raw bytes, cl starts at 1088, drms is 1024 and cl becomes 1024, so the
            // activation block covers bytes 1088 to 2111.
            var cl = Math.Min(license.rawdata.Length, PageSize + 64);
            var drms = license.rawdata.Length - cl;
            cl = cl - 64;
            {
                var raw = new byte[cl];
                Buffer.BlockCopy(license.rawdata, 0, raw, 0, cl);
                // The vectors are overwritten before Decrypt runs, since the unshuffle steps
                // depend on them.
                Buffer.BlockCopy(license.rawdata, cl, hVector, 0, 32);
                Buffer.BlockCopy(license.rawdata, cl + 32, vVector, 0, 32);

                if (!Decrypt(ref raw)) throw new Exception("Invalid license");

                license.license = LicenseData.Parse(raw);
                if (license.license == null) throw new Exception("Invalid license");
            }
            if (drms > 0)
            {
                var raw = new byte[drms];
                Buffer.BlockCopy(license.rawdata, cl + 64, raw, 0, drms);
                if (!Decrypt(ref raw)) throw new Exception("Invalid activation");
                license.activation = Activation.Parse(raw);
                if (license.activation == null) throw new Exception("Invalid activation");
            }
        }
    }
}
