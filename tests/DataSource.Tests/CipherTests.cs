/*
 * Checks that StringCipher turns text, including non-ASCII characters, into Base64 and back with
 * the same pass phrase, and that decrypting with another phrase fails.
 */
using System.Security.Cryptography;
using Xunit;

namespace eCon.DataSource.Tests
{
    public class CipherTests
    {
        // StringCipher.Encrypt("Grüße, 世界", "pass phrase"): salt, IV and ciphertext, Base64.
        const string Encrypted = "IQGPEonBfxEcBwPpaO6nPNPI/pB4wXtL2UFP0A9NyO5VNHrMBdS3Oc40xwOGUpd3ZlvX1yIxdj51euCKXqNMBeEJWcFwWQYrNTZnE9cWhDfZnPIRdbXpQnZq12e/Bn3V";

        [Fact]
        public void TextIsEncryptedAndDecryptedWithThePassPhrase()
        {
            string once = StringCipher.Encrypt("Grüße, 世界", "pass phrase");

            // Two encryptions of the same text must differ, so Encrypt cannot be deterministic;
            // the salt and IV carried in its output are expected to vary between calls.
            Assert.NotEqual(once, StringCipher.Encrypt("Grüße, 世界", "pass phrase"));
            Assert.Equal("Grüße, 世界", StringCipher.Decrypt(once, "pass phrase"));
            Assert.Equal("Grüße, 世界", StringCipher.Decrypt(Encrypted, "pass phrase"));
        }

        [Fact]
        public void WrongPassPhraseThrows()
        {
            // ThrowsAny also accepts subclasses of CryptographicException, such as a padding
            // error.
            Assert.ThrowsAny<CryptographicException>(() => StringCipher.Decrypt(Encrypted, "other phrase"));
        }
    }
}
