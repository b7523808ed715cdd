using Dalsario.Infrastructure;

using System.Diagnostics.CodeAnalysis;

namespace Dalsario.Utility
{
    /// <summary>
    /// service interface to determine the environment key of the default screen
    /// for this solution the solution service delivers a solution specific environment that can be displayed by default when the application starts
    /// if any other key is returned by this method, the normal workflow selection is activated
    /// </summary>
    public interface IDefaultScreenSelectorService
    {
        /// <summary>
        ///     Retrieves the environment key of the desired default screen. Can be UnassignedEnvironment.KEY if the normal default screen selection should apply
        /// </summary>
        /// <returns>the environment key of the default screen if any</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "AB: Method call too complex to be a property")]
        EnvironmentKey GetDefaultEnvironmentKey();
    }
}
