using System;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.AnalysisLibrary.ObjectModel.DataSources
{
    /// <summary>
    /// Holds the melt peak chart image; CurvesImage stays null until a caller assigns it.
    /// </summary>
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class MeltPeakDataCurves
    {
        /// <summary>
        /// Gets or sets the curves image.
        /// </summary>
        /// <value>
        /// The curves image.
        /// </value>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "DT: Property is required for serialization.")]
        public byte[] CurvesImage { get; set; }
    }
}
