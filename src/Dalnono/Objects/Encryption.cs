using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;

namespace Dalnono.Objects
{
    /// <summary>
    /// An RSA key pair (1024 bits) kept in a named key container, so the same name gives the same
    /// key in every run (Windows: the user's CSP key store; Mono: ~/.config/.mono/keypairs). A
    /// container that does not exist yet is made with a new key on first use.
    /// Encrypt and Decrypt use PKCS#1 v1.5 padding, block by block: each 117 bytes of plain text
    /// become one 128-byte block, so any length can be encrypted.
    /// </summary>
    public class Encryption
    {
        public const int KeySize = 1024;
        private const int BlockSize = KeySize / 8;
        private const int PlainBlockSize = BlockSize - 11;

        private readonly string containerName;

        public Encryption(string containerName)
        {
            if (string.IsNullOrEmpty(containerName))
            {
                throw new ArgumentException("A key container name is needed.", nameof(containerName));
            }
            this.containerName = containerName;
        }

        public string ContainerName
        {
            get { return containerName; }
        }

        private CspParameters Parameters()
        {
            CspParameters parameters = new CspParameters();
            parameters.KeyContainerName = containerName;
            return parameters;
        }

        /// <summary>
        /// The provider bound to the container (key made and stored if the container is new).
        /// </summary>
        private RSACryptoServiceProvider Open()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(KeySize, Parameters());
            rsa.PersistKeyInCsp = true;
            return rsa;
        }

        /// <summary>
        /// Encrypts data with the container's public key: ceiling(length / 117) blocks of 128
        /// bytes (one block for empty data).
        /// </summary>
        public byte[] Encrypt(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            using (RSACryptoServiceProvider rsa = Open())
            {
                List<byte> result = new List<byte>();
                int offset = 0;
                do
                {
                    int count = Math.Min(PlainBlockSize, data.Length - offset);
                    byte[] block = new byte[count];
                    Array.Copy(data, offset, block, 0, count);
                    result.AddRange(rsa.Encrypt(block, false));
                    offset += count;
                }
                while (offset < data.Length);
                return result.ToArray();
            }
        }

        /// <summary>
        /// Decrypts what Encrypt made with the same key. Returns null when the data can't be
        /// decrypted: null or empty, not a whole number of 128-byte blocks, another key, or not
        /// encrypted at all. The PKCS#1 v1.5 padding is checked here (00 02, at least 8 non-zero
        /// padding bytes, 00), because Mono's provider accepts blocks that are not padded so.
        /// </summary>
        public byte[] Decrypt(byte[] data)
        {
            if (data == null || data.Length == 0 || data.Length % BlockSize != 0)
            {
                return null;
            }
            RSAParameters key;
            try
            {
                using (RSACryptoServiceProvider rsa = Open())
                {
                    key = rsa.ExportParameters(true);
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
            int size = key.Modulus.Length;
            if (size != BlockSize)
            {
                return null;
            }
            BigInteger modulus = FromBigEndian(key.Modulus);
            BigInteger exponent = FromBigEndian(key.D);
            List<byte> result = new List<byte>();
            for (int offset = 0; offset < data.Length; offset += size)
            {
                byte[] block = new byte[size];
                Array.Copy(data, offset, block, 0, size);
                BigInteger cipher = FromBigEndian(block);
                if (cipher >= modulus)
                {
                    return null;
                }
                byte[] padded = ToBigEndian(BigInteger.ModPow(cipher, exponent, modulus), size);
                if (padded[0] != 0x00 || padded[1] != 0x02)
                {
                    return null;
                }
                int separator = 2;
                while (separator < size && padded[separator] != 0x00)
                {
                    separator++;
                }
                if (separator == size || separator < 10)
                {
                    return null;
                }
                for (int i = separator + 1; i < size; i++)
                {
                    result.Add(padded[i]);
                }
            }
            return result.ToArray();
        }

        private static BigInteger FromBigEndian(byte[] bytes)
        {
            // BigInteger takes little-endian two's complement; a trailing zero keeps it positive.
            byte[] little = new byte[bytes.Length + 1];
            for (int i = 0; i < bytes.Length; i++)
            {
                little[i] = bytes[bytes.Length - 1 - i];
            }
            return new BigInteger(little);
        }

        private static byte[] ToBigEndian(BigInteger value, int size)
        {
            byte[] little = value.ToByteArray();
            byte[] result = new byte[size];
            for (int i = 0; i < little.Length && i < size; i++)
            {
                result[size - 1 - i] = little[i];
            }
            return result;
        }

        /// <summary>
        /// The public key's modulus as Base64 text (the form RSA key XML uses), 172 characters for
        /// a 1024-bit key. It identifies the key: the same key gives the same text.
        /// </summary>
        public string GetModulus()
        {
            using (RSACryptoServiceProvider rsa = Open())
            {
                return Convert.ToBase64String(rsa.ExportParameters(false).Modulus);
            }
        }

        /// <summary>
        /// The whole key pair, private part included, as a CSP key blob (ImportKeys takes it).
        /// </summary>
        public byte[] ExportKeys()
        {
            using (RSACryptoServiceProvider rsa = Open())
            {
                return rsa.ExportCspBlob(true);
            }
        }

        /// <summary>
        /// Replaces the container's key with the given key pair: a CSP key blob (as ExportKeys
        /// gives) or RSA key XML text (&lt;RSAKeyValue&gt;, as RSA.ToXmlString(true) gives) in UTF-8.
        /// Throws CryptographicException when the bytes are neither, or hold no private key.
        /// </summary>
        public void ImportKeys(byte[] keys)
        {
            if (keys == null || keys.Length == 0)
            {
                throw new CryptographicException("No key data.");
            }
            RSAParameters parameters;
            using (RSACryptoServiceProvider reader = new RSACryptoServiceProvider())
            {
                // The key is read into a throwaway provider first, so bad data leaves the
                // container's key as it was.
                reader.PersistKeyInCsp = false;
                string text = TryGetXml(keys);
                if (text != null)
                {
                    reader.FromXmlString(text);
                }
                else
                {
                    reader.ImportCspBlob(keys);
                }
                if (reader.PublicOnly)
                {
                    throw new CryptographicException("The key data holds no private key.");
                }
                parameters = reader.ExportParameters(true);
            }
            Delete();
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(Parameters()))
            {
                rsa.ImportParameters(parameters);
                // Set after the import: Mono stores the provider's current key when this is
                // switched on.
                rsa.PersistKeyInCsp = true;
            }
        }

        /// <summary>
        /// ImportKeys with the bytes of a key file.
        /// </summary>
        public void ImportKeysFromFile(string fileName)
        {
            ImportKeys(File.ReadAllBytes(fileName));
        }

        /// <summary>
        /// Removes the container and its key; the next use makes a new key.
        /// </summary>
        public void Delete()
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(Parameters()))
            {
                rsa.PersistKeyInCsp = false;
                rsa.Clear();
            }
        }

        private static string TryGetXml(byte[] data)
        {
            string text;
            try
            {
                text = new UTF8Encoding(false, true).GetString(data).Trim('\uFEFF', ' ', '\t', '\r', '\n', '\0');
            }
            catch (ArgumentException)
            {
                return null;
            }
            return text.StartsWith("<RSAKeyValue", StringComparison.Ordinal) ? text : null;
        }
    }
}
