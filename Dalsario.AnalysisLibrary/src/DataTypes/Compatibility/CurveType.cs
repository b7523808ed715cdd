using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.Resources;

namespace Dalsario.AnalysisLibrary.DataTypes.Compatibility
{
    /// <summary>
    /// Curve type used to allow alignment with legacy software naming of curve types for the melt option selector
    /// </summary>
    public enum CurveType
    {
        /// <summary>
        /// No curve type
        /// </summary>
        [EnumDisplayName("CurveTypes_None", typeof(Labels))]
        None, 

        /// <summary>
        /// Raw data
        /// </summary>
        [EnumDisplayName("CurveTypes_RawData", typeof(Labels))]
        RawData, 

        /// <summary>
        /// Normalized data
        /// </summary>
        [EnumDisplayName("CurveTypes_NormalizedData", typeof(Labels))]
        NormalizedData,

        /// <summary>
        /// Melt curve
        /// </summary>
        [EnumDisplayName("CurveTypes_MeltCurve", typeof(Labels))]
        MeltCurve, 

        /// <summary>
        /// Melt peak
        /// </summary>
        [EnumDisplayName("CurveTypes_MeltPeak", typeof(Labels))]
        MeltPeak, 

        /// <summary>
        /// Relative quantity
        /// </summary>
        [EnumDisplayName("CurveTypes_RelativeQuantity", typeof(Labels))]
        RelativeQuantity
    }
}
