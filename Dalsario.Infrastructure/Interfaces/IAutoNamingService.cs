namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.Generic;
    using Dalsario.Infrastructure.DataTypes;

    /// <summary>
    /// Names samples automatically after the pattern of the names entered.
    /// </summary>
    public interface IAutoNamingService
    {
        /// <summary>
        /// Finds the pattern of a selection of names.
        /// </summary>
        /// <param name="names">The names, blank where a name is to be generated.</param>
        /// <returns>The pattern; its <see cref="AutoNamingPattern.IsInputValid"/> tells whether there is one.</returns>
        AutoNamingPattern IsAutoNamingEnabled(IList<string> names);

        /// <summary>
        /// Generates the missing names of a selection.
        /// </summary>
        /// <param name="names">The names, blank where a name is to be generated.</param>
        /// <param name="namingPattern">The pattern of the names.</param>
        /// <returns>The names with the generated ones.</returns>
        IList<string> GenerateNames(IList<string> names, AutoNamingPattern namingPattern);
    }
}
