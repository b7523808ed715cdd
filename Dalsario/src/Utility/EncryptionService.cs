namespace Dalsario.Utility
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// Encrypts the secrets the program stores (e.g. the SMTP password in the database) with the
    /// data protection of the machine: the text is readable on this machine only.
    /// </summary>
    public class EncryptionService : IEncryptionService
    {
        /// <summary>
        /// Extra entropy, so that other programs of the machine do not read the secrets by chance.
        /// </summary>
        private static readonly byte[] Entropy = Encoding.UTF8.GetBytes("Dalsario.EncryptionService");

        /// <inheritdoc />
        public string Encrypt(string plainText)
        {
            if (plainText == null)
            {
                return null;
            }

            byte[] cipher = ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText), Entropy, DataProtectionScope.LocalMachine);
            return Convert.ToBase64String(cipher);
        }

        /// <inheritdoc />
        public string Decrypt(string cipherText)
        {
            if (cipherText == null)
            {
                return null;
            }

            byte[] plain = ProtectedData.Unprotect(Convert.FromBase64String(cipherText), Entropy, DataProtectionScope.LocalMachine);
            return Encoding.UTF8.GetString(plain);
        }
    }
}
