using System;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.AnalysisLibrary.ObjectModel.DataSources
{
    /// <summary>
    /// Holds the raw data images displayed on the Raw Data tab
    /// </summary>
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class RawDataCurves
    {
        /// <summary>
        /// Holds the Raw images
        /// </summary>
        /// <value>
        /// The curves image.
        /// </value>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "RV: Property is required for serialization.")]
        public byte[] CurvesImage { get; set; }
    }
}
