using System.Diagnostics.CodeAnalysis;

namespace Dalsario.PluginInterface.Resources
{
    /// <summary>
    ///     Defines well-known constant values such as public token.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class ConstantValues
    {
        /// <summary>
        ///     Public token defining resources.
        /// </summary>
        public static string PublicToken { get { return "e4d18edd15170f4f"; } }
    }
}
