/*
 * Turns strings into AES ciphertext and back by running them through a MemoryStream, a
 * CryptoStream and a StreamWriter or StreamReader that handles the text encoding. Each instance
 * generates its own random 128-bit key in ECB mode, so output from EncryptStringToBytes_Aes or
 * Encrypt decrypts only with an instance holding the same Key. Encrypt returns Base64 text, while
 * Decrypt and DecryptStringFromBytes_Aes take raw bytes, so Base64 must be decoded before
 * decrypting. The fixed-key pair builds a separate instance whose key comes from a literal, so any
 * instance can read the other's output.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace EllaNor.Objects
{
    /// <summary>
    /// Classe para encriptar e desencriptar dados
    /// </summary>
    class AES
    {
        /// <summary>
        /// Objeto AES de criptografia
        /// </summary>
        public AesManaged Aes;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public AES()
        {
            // KeySize is set before GenerateKey so the generated key is 16 bytes. ECB encrypts
            // each 16-byte block on its own and does not use the IV passed to CreateEncryptor or
            // CreateDecryptor.
            Aes = new AesManaged();
            Aes.KeySize = 128;
            Aes.Mode = CipherMode.ECB;
            Aes.GenerateKey();
        }

        /// <summary>
        /// StreamWriter encodes plainText as UTF-8, and the default PKCS7 padding fills the last
        /// block, so 5 ASCII characters give 16 bytes and 16 characters give 32.
        /// </summary>
        public byte[] EncryptStringToBytes_Aes(string plainText)
        {
            byte[] encrypted;

            // Create an encryptor to perform the stream transform.
            ICryptoTransform encryptor = Aes.CreateEncryptor(Aes.Key, Aes.IV);

            // Create the streams used for encryption.
            using (MemoryStream msEncrypt = new MemoryStream())
            {
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                {
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                    {
                        //Write all data to the stream.
                        swEncrypt.Write(plainText);
                    }
                    // ToArray runs only after the StreamWriter is disposed, which closes the
                    // CryptoStream and writes its final padded block; reading any earlier would
                    // miss that block. MemoryStream.ToArray still works after the stream is
                    // closed.
                    encrypted = msEncrypt.ToArray();
                }
            }

            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }

        /// <summary>
        /// Reverses EncryptStringToBytes_Aes with this instance's Key. Input whose length is not a
        /// multiple of 16, or whose padding does not check out, makes the read throw a
        /// CryptographicException.
        /// </summary>
        public string DecryptStringFromBytes_Aes(byte[] cipherText)
        {
            string plaintext = null;

            // Create a decryptor to perform the stream transform.
            ICryptoTransform decryptor = Aes.CreateDecryptor(Aes.Key, Aes.IV);

            // Create the streams used for decryption.
            using (MemoryStream msDecrypt = new MemoryStream(cipherText))
            {
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                {
                    using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                    {
                        // Read the decrypted bytes from the decrypting stream
                        // and place them in a string.
                        plaintext = srDecrypt.ReadToEnd();
                    }
                }
            }

            return plaintext;
        }

        /// <summary>
        /// Encriptar um string
        /// </summary>
        public string Encrypt(string text)
        {
            //create encryptor
            ICryptoTransform encryptor = Aes.CreateEncryptor(Aes.Key, Aes.IV);

            // Create MemoryStream
            MemoryStream ms = new MemoryStream();

            // Create crypto stream using the CryptoStream class. This class is the key to encryption
            // and encrypts and decrypts data from any given stream. In this case, we will pass a memory stream
            // to encrypt
            using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
            {
                // Create StreamWriter and write data to a stream
                using (StreamWriter sw = new StreamWriter(cs))
                    sw.Write(text);
                // Uses the same pipeline as EncryptStringToBytes_Aes but returns Base64; for
                // example, 16 cipher bytes become 24 characters.
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Desencriptar um byte[] de string
        /// </summary>
        public string Decrypt(byte[] text)
        {
            // Check arguments.
            if (text == null || text.Length == 0)
                throw new ArgumentNullException("cipherText");
            if (Aes.Key == null || Aes.Key.Length == 0)
                throw new ArgumentNullException("Key");
            if (Aes.IV == null || Aes.IV.Length == 0)
                throw new ArgumentNullException("IV");

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;

            // Create a decryptor
            // with the current key and IV.
            ICryptoTransform decryptor = Aes.CreateDecryptor(Aes.Key, Aes.IV);

            // Create the streams used for decryption.
            using (MemoryStream msDecrypt = new MemoryStream(text))
            {
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                {
                    using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                    {

                        // Read the decrypted bytes from the decrypting stream
                        // and place them in a string.
                        plaintext = srDecrypt.ReadToEnd();
                    }
                }
            }
            // StreamReader detects a byte-order mark and otherwise reads UTF-8, which matches what
            // Encrypt and EncryptStringToBytes_Aes wrote.
            return plaintext;
        }

        /// <summary>
        /// Encrypt a string with the fixed key
        /// </summary>
        /// <param name="text">input data</param>
        /// <returns>encrypted data</returns>
        public byte[] EncryptWithFixedKey(string text)
        {
            // A new AES is built so this instance's random key stays untouched. Assigning Key
            // after construction replaces the key that constructor generated.
            AES EncV2 = new AES();
            EncV2.Aes.KeySize = 128;
            EncV2.Aes.Key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            EncV2.Aes.Mode = CipherMode.ECB;

            return EncV2.EncryptStringToBytes_Aes(text);
        }

        /// <summary>
        /// Decrypt data with the fixed key
        /// </summary>
        /// <param name="data">input data</param>
        /// <returns>decrypted string</returns>
        public string DecryptWithFixedKey(byte[] data)
        {
            // Uses the same literal key as EncryptWithFixedKey, so that method's output decrypts
            // here no matter which instance produced it.
            AES EncV2 = new AES();
            EncV2.Aes.KeySize = 128;
            EncV2.Aes.Key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            EncV2.Aes.Mode = CipherMode.ECB;

            return EncV2.DecryptStringFromBytes_Aes(data);
        }
    }
}
