namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Provides a set of methods to deal with encryption.
    /// </summary>
    public static class EncryptionHelper
    {
        /// <summary>
        /// Converts the input string to a hashed string.
        /// </summary>
        /// <param name="clearTextString">The clear text string.</param>
        /// <returns>
        /// The hashed string.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720", Justification = "RK: The parameter name should provide a hint to the user.")]
        public static string GetHashedString(string clearTextString)
        {
            // The hash of an empty string is still returned; a null input throws from GetBytes.
            string hashString = null;
            // UTF-16 bytes are hashed, so the result differs from hashing the UTF-8 form of the
            // same text.
            var data = Encoding.Unicode.GetBytes(clearTextString);

            using (SHA256Managed sha = new SHA256Managed())
            {
                // A SHA-256 digest is 32 bytes, which is always 44 Base64 characters.
                hashString = Convert.ToBase64String(sha.ComputeHash(data));
            }

            return hashString;
        }

        /// <summary>
        /// Provides a safe way to cast a string to securestring.
        /// </summary>
        /// <param name="input">The string to cast.</param>
        /// <returns>
        /// A secure string.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000", Justification = "RK: The secure string is returned. Dispose is not feasable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122", Justification = "RK: These calls are safe and required to deal with secure strings.")]
        public static SecureString ToSecureString(string input)
        {
            // Enumerating null would fail later with a less clear exception.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            var secure = new SecureString();
            foreach (char c in input)
            {
                secure.AppendChar(c);
            }

            // Read-only so the returned value cannot be appended to or altered by callers.
            secure.MakeReadOnly();
            return secure;
        }

        /// <summary>
        /// Transfers a secure string to a common string.
        /// </summary>
        /// <param name="input">The input string.</param>
        /// <returns>The transfered secure string.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122", Justification = "RK: These calls are safe and required to deal with secure strings.")]
        public static string ToInsecureString(SecureString input)
        {
            string returnValue;
            // The BSTR holds the clear text in unmanaged memory until it is freed.
            var ptr = Marshal.SecureStringToBSTR(input);
            try
            {
                returnValue = Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                // Zeroes the unmanaged copy before freeing it, even if the conversion throws; the
                // returned managed string is not cleared.
                Marshal.ZeroFreeBSTR(ptr);
            }

            return returnValue;
        }
    }
}
