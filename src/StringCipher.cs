/*
 * Encrypts and decrypts strings with a passphrase using Rijndael in CBC mode with PKCS7 padding.
 * The key is derived with Rfc2898DeriveBytes from a fresh random salt. Encrypt emits Base64 of
 * salt, IV and ciphertext joined in that order, and Decrypt splits that layout back into its parts
 * by keySize / 8. Both calls must use the same keySize, which sets the salt, IV and key lengths
 * and the cipher block size alike.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace eCon.DataSource
{
    public static class StringCipher
    {
        /// <summary>
        /// Encrypt and Decrypt must use the same iteration count, or the derived key differs.
        /// </summary>
        private const int DerivationIterations = 1000;

        public static string Encrypt(string plainText, string passPhrase, int keySize = 256)
        {
            // Salt and IV are each keySize bits, 32 bytes at the default 256. Both are new on
            // every call, so encrypting the same text twice gives different output.
            var saltBytes = GenerateBitsOfRandomEntropy(keySize);
            var ivBytes = GenerateBitsOfRandomEntropy(keySize);
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            using (var derive = new Rfc2898DeriveBytes(passPhrase, saltBytes, DerivationIterations))
            {
                var keyBytes = derive.GetBytes(keySize / 8);
                using (var rijndaelManaged = new RijndaelManaged())
                {
                    // The block size follows keySize, so the IV length equals the key length; at
                    // 256 this is a 256-bit block.
                    rijndaelManaged.BlockSize = keySize;
                    rijndaelManaged.Mode = CipherMode.CBC;
                    rijndaelManaged.Padding = PaddingMode.PKCS7;
                    using (var encryptor = rijndaelManaged.CreateEncryptor(keyBytes, ivBytes))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                cryptoStream.FlushFinalBlock();
                                // Layout at the default size: bytes 0–31 are salt, 32–63 are IV,
                                // and 64 onward are ciphertext.
                                var cipherTextBytes = saltBytes;
                                cipherTextBytes = cipherTextBytes.Concat(ivBytes).ToArray();
                                cipherTextBytes = cipherTextBytes.Concat(memoryStream.ToArray()).ToArray();
                                memoryStream.Close();
                                cryptoStream.Close();
                                return Convert.ToBase64String(cipherTextBytes);
                            }
                        }
                    }
                }
            }
        }

        public static string Decrypt(string cipherText, string passPhrase, int keySize = 256)
        {
            var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
            var saltBytes = cipherTextBytesWithSaltAndIv.Take(keySize / 8).ToArray();
            var ivBytes = cipherTextBytesWithSaltAndIv.Skip(keySize / 8).Take(keySize / 8).ToArray();
            // Everything after the first keySize / 8 * 2 bytes is ciphertext, so 64 bytes are
            // skipped at the default size.
            var cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip(keySize / 8 *2).Take(cipherTextBytesWithSaltAndIv.Length - keySize / 8 *2).ToArray();
            using (var derive = new Rfc2898DeriveBytes(passPhrase, saltBytes, DerivationIterations))
            {
                var keyBytes = derive.GetBytes(keySize / 8);
                using (var rijndaelManaged = new RijndaelManaged())
                {
                    rijndaelManaged.BlockSize = keySize;
                    rijndaelManaged.Mode = CipherMode.CBC;
                    rijndaelManaged.Padding = PaddingMode.PKCS7;
                    using (var decryptor = rijndaelManaged.CreateDecryptor(keyBytes, ivBytes))
                    {
                        using (var memoryStream = new MemoryStream(cipherTextBytes))
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // The buffer is as long as the ciphertext, which with PKCS7
                                // padding is never shorter than the plaintext.
                                var plainTextBytes = new byte[cipherTextBytes.Length];
                                var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                                memoryStream.Close();
                                cryptoStream.Close();
                                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                            }
                        }
                    }
                }
            }
        }

        private static byte[] GenerateBitsOfRandomEntropy(int size)
        {
            // size is in bits, so 256 gives a 32-byte array.
            var randomBytes = new byte[size / 8];
            using (var rngCsp = new RNGCryptoServiceProvider())
            {
                // Fill the array with cryptographically secure random bytes.
                rngCsp.GetBytes(randomBytes);
            }
            return randomBytes;
        }
    }
}
