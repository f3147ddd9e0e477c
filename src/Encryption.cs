using System.Net;
using System.Security;

namespace eCon.DataSource
{
    /// <summary>
    /// Keeps the service account password as a SecureString; the configured value is made with
    /// StringCipher.Encrypt and PassPhrase.
    /// </summary>
    public static class Encryption
    {
        public const string PassPhrase = "DataSource.ServiceAccount";

        public static SecureString DecryptString(string encryptedData)
        {
            return new NetworkCredential(string.Empty, StringCipher.Decrypt(encryptedData, PassPhrase)).SecurePassword;
        }

        public static string ToInsecureString(SecureString input)
        {
            return new NetworkCredential(string.Empty, input).Password;
        }
    }
}
