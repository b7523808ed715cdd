using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.TargetDetectionPlugin.Common.Helpers
{
    /// <summary>
    /// The Reflection Helper
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class ReflectionHelper
    {
        /// <summary>
        /// Resolves the name of the field for a given current and a possible obfuscated field name.
        /// </summary>
        /// <typeparam name="T">The instance for reflection</typeparam>
        /// <param name="reflectionObject">The instance for reflection</param>
        /// <param name="name">The name.</param>
        /// <param name="obfuscatedName">The obfuscated name.</param>
        /// <returns>FieldInfo if resolved otherwise null is returned</returns>
        public static FieldInfo ResolveFieldInfo<T>(T reflectionObject, string name, string obfuscatedName = "")
        {
            if (reflectionObject == null)
            {
                return null;
            }

            // The runtime type is used, not T. Private fields declared on a base class are not
            // returned by these lookups.
            var type = reflectionObject.GetType();

            // The first name wins, and the fallback name is tried only when it finds nothing. Only
            // non-public instance fields are searched, so public and static fields never match.
            return type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) ??
                   type.GetField(obfuscatedName, BindingFlags.Instance | BindingFlags.NonPublic);
        }
    }
}
