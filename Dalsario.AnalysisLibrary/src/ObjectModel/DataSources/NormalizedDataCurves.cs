#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;

#endregion

namespace Dalsario.AnalysisLibrary.ObjectModel.DataSources
{
    /// <summary>
    /// Holds the normalization data images displayed on the Normalization tab
    /// </summary>
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class NormalizedDataCurves
    {
        /// <summary>
        /// Holds the Normalization curve images
        /// </summary>
        /// <value>
        /// The curves image.
        /// </value>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "RV: Property is required for serialization.")]
        public byte[] CurvesImage { get; set; }
    }
}
