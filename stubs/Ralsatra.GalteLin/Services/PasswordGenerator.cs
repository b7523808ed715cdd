// Stand-in for the sign-in library's unlock-file password generator (Ralsatra.GalteLin / Ralsatra.MitavikAuth).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Writes unlock files and derives their password from the file's request text with a keyed hash,
    /// so the same file always gives the same password and only a holder of the key can make it.
    /// </summary>
    public class PasswordGenerator : IPasswordGenerator
    {
        /// <summary>
        /// The key of the derivation.
        /// </summary>
        private readonly byte[] key;

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordGenerator"/> class with the key in the
        /// appSetting Security.UnlockKey; without it no password is derived.
        /// </summary>
        public PasswordGenerator()
            : this(System.Configuration.ConfigurationManager.AppSettings["Security.UnlockKey"])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordGenerator"/> class.
        /// </summary>
        /// <param name="key">The key shared with the service that answers unlock requests.</param>
        public PasswordGenerator(string key)
        {
            this.key = string.IsNullOrEmpty(key) ? null : Encoding.UTF8.GetBytes(key);
        }

        /// <inheritdoc/>
        public void CreateUnlockFile(string content, string path)
        {
            File.WriteAllText(path, content, Encoding.UTF8);
        }

        /// <inheritdoc/>
        public string GeneratePasswordFromLockFile(string path)
        {
            var content = File.ReadAllText(path, Encoding.UTF8).Trim();
            if (content.Length == 0 || this.key == null)
            {
                return null;
            }

            using (var hmac = new HMACSHA256(this.key))
            {
                var hash = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(content)));

                // Letters, digits and one sign, so it meets every password policy.
                return "U" + hash.Substring(0, 10).Replace('+', 'x').Replace('/', 'y') + "7a#";
            }
        }
    }
}
