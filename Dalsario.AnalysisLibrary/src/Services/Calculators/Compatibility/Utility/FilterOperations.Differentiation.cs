using System.Collections.Generic;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Utility
{
    /// <summary>
    /// The shape of the differentiation methods that <see cref="Differentiate"/> chooses from.
    /// </summary>
    public static partial class FilterOperations
    {
        /// <summary>
        /// Differentiates the values in place and returns the original first value.
        /// </summary>
        /// <param name="values">The values, replaced by their differences.</param>
        /// <returns>The integration constant.</returns>
        private delegate double DifferentiationMethod(List<double> values);
    }
}
