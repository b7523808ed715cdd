// Stand-in for the obfuscator's runtime: the shared work behind its string lookups and integrity checks, written from this program's calls.
namespace ObfuscatorRuntime
{
    using System;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Shared implementation of the hidden-string lookups and the integrity checks.
    /// The lookups decode nothing: they hand back the number they are given, as text.
    /// The checks stay in force: the hash is a real keyed hash, and halting throws.
    /// </summary>
    internal static class RuntimeChecks
    {
        /// <summary>
        /// Returns the lookup number as invariant text; no hidden string is decoded.
        /// </summary>
        /// <param name="number">The number the caller passes.</param>
        /// <returns>The number as text.</returns>
        internal static string NumberText(int number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Computes HMAC-SHA256 over <paramref name="data"/> keyed with <paramref name="key"/>
        /// (both UTF-8) and returns it base64 encoded.
        /// </summary>
        /// <param name="data">The text to hash, as handed over by the caller.</param>
        /// <param name="key">The key text, as handed over by the caller.</param>
        /// <returns>The base64 encoded keyed hash.</returns>
        internal static string KeyedHash(string data, string key)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key ?? string.Empty)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(data ?? string.Empty)));
            }
        }

        /// <summary>
        /// Stops the calling code at once after a failed integrity check.
        /// </summary>
        internal static void Halt()
        {
            throw new IntegrityCheckFailedException();
        }

        /// <summary>
        /// Resolves a type token against the first module of the given assembly.
        /// </summary>
        /// <param name="assembly">The assembly whose metadata the token belongs to.</param>
        /// <param name="token">The metadata token.</param>
        /// <returns>The runtime type handle.</returns>
        internal static RuntimeTypeHandle ResolveType(System.Reflection.Assembly assembly, int token)
        {
            return assembly.GetModules()[0].ModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }
    }

    /// <summary>
    /// Thrown when an integrity check of the protected program fails.
    /// </summary>
    [Serializable]
    public class IntegrityCheckFailedException : InvalidOperationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IntegrityCheckFailedException"/> class.
        /// </summary>
        public IntegrityCheckFailedException()
            : base("Integrity check failed: this assembly does not match the protected original.")
        {
        }
    }
}
