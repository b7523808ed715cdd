// Stand-in for the obfuscator's runtime: the hidden-string and integrity-check classes that the program calls, written from this program's calls.
// The string lookups decode nothing (they return the number as text); the hashes are real keyed hashes and Halt throws.
namespace QfvaQCll3i9Cf1Bebq
{
    using ObfuscatorRuntime;

    /// <summary>
    /// Hidden-string lookup and integrity check used by the program's resources and plug-ins.
    /// </summary>
    public static class aPQlY7SGyNiql2b0dy
    {
        /// <summary>Returns the lookup number as text; nothing is decoded.</summary>
        public static string hIexe1p8v(int n) => RuntimeChecks.NumberText(n);

        /// <summary>Keyed hash (HMAC-SHA256, base64) of <paramref name="data"/> with <paramref name="key"/>.</summary>
        public static string sVYQRTHLN(string data, string key) => RuntimeChecks.KeyedHash(data, key);

        /// <summary>Halts after a failed check by throwing.</summary>
        public static void ce4DmfsmSrOT856tDgfrkMb() => RuntimeChecks.Halt();
    }
}

namespace ProtectedStrings
{
    using ObfuscatorRuntime;

    /// <summary>
    /// Hidden-string lookup and integrity check of the target detection plug-in's resources.
    /// </summary>
    public static class StringDecoder
    {
        /// <summary>Returns the lookup number as text; nothing is decoded.</summary>
        public static string Decode(int n) => RuntimeChecks.NumberText(n);

        /// <summary>Keyed hash (HMAC-SHA256, base64) of <paramref name="data"/> with <paramref name="key"/>.</summary>
        public static string ComputeKeyedHash(string data, string key) => RuntimeChecks.KeyedHash(data, key);

        /// <summary>Halts after a failed check by throwing.</summary>
        public static void Halt() => RuntimeChecks.Halt();
    }
}

namespace StringProtection
{
    using ObfuscatorRuntime;

    /// <summary>
    /// Hidden-string lookup and integrity check of the gene expression plug-in's resources.
    /// </summary>
    public static class StringDecryptor
    {
        /// <summary>Returns the lookup number as text; nothing is decoded.</summary>
        public static string Decrypt(int n) => RuntimeChecks.NumberText(n);

        /// <summary>Keyed hash (HMAC-SHA256, base64) of <paramref name="data"/> with <paramref name="key"/>.</summary>
        public static string ComputeHash(string data, string key) => RuntimeChecks.KeyedHash(data, key);

        /// <summary>Halts after a failed check by throwing.</summary>
        public static void Halt() => RuntimeChecks.Halt();
    }
}

namespace TypeProtection
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using ObfuscatorRuntime;

    /// <summary>
    /// Turns a type token of the calling assembly into a runtime type handle.
    /// </summary>
    public static class TypeHandleResolver
    {
        /// <summary>Resolves <paramref name="token"/> against the first module of the calling assembly.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RuntimeTypeHandle Resolve(int token) => RuntimeChecks.ResolveType(Assembly.GetCallingAssembly(), token);
    }
}

namespace xXpn03q0gEpYkjLN1r
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using ObfuscatorRuntime;

    /// <summary>
    /// Turns a type token of the calling assembly into a runtime type handle (the process part's paste behavior).
    /// </summary>
    public static class tJ5BEHmf4oEJCTYh3g
    {
        /// <summary>Resolves <paramref name="token"/> against the first module of the calling assembly.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RuntimeTypeHandle e53w34m968awCm9P85taUZe(int token) => RuntimeChecks.ResolveType(Assembly.GetCallingAssembly(), token);
    }
}

namespace IntegrityChecker
{
    using ObfuscatorRuntime;

    /// <summary>
    /// Hidden-string lookup of the configuration part.
    /// </summary>
    public static class StringTable
    {
        /// <summary>Returns the lookup number as text; nothing is decoded.</summary>
        public static string GetString(int n) => RuntimeChecks.NumberText(n);
    }
}

namespace StringLookup
{
    using ObfuscatorRuntime;

    /// <summary>
    /// Hidden-string lookup of the persistence part.
    /// </summary>
    public static class IntegrityHelper
    {
        /// <summary>Returns the lookup number as text; nothing is decoded.</summary>
        public static string hIexe1p8v(int n) => RuntimeChecks.NumberText(n);
    }
}

/// <summary>
/// Hidden-string lookup of the object model.
/// </summary>
public static class EncryptedStrings
{
    /// <summary>Returns the lookup number as text; nothing is decoded.</summary>
    public static string Get(int n) => ObfuscatorRuntime.RuntimeChecks.NumberText(n);
}

/// <summary>
/// Hidden-string lookup of the program's resources.
/// </summary>
public static class StringTable
{
    /// <summary>Returns the lookup number as text; nothing is decoded.</summary>
    public static string Get(int n) => ObfuscatorRuntime.RuntimeChecks.NumberText(n);
}

/// <summary>
/// Hidden-string lookup of the gene expression plug-in's view models.
/// </summary>
public static class StringUid
{
    /// <summary>Returns the lookup number as text; nothing is decoded.</summary>
    public static string Resolve(int n) => ObfuscatorRuntime.RuntimeChecks.NumberText(n);
}

/// <summary>
/// Hidden-string lookup of the process part's view models.
/// </summary>
public sealed class LocalizationProvider
{
    private static readonly LocalizationProvider instance = new LocalizationProvider();

    private LocalizationProvider()
    {
    }

    /// <summary>Gets the only instance.</summary>
    public static LocalizationProvider Instance => instance;

    /// <summary>Returns the lookup number as text; nothing is decoded.</summary>
    public string GetStringResourceValueFor(int id) => ObfuscatorRuntime.RuntimeChecks.NumberText(id);
}
