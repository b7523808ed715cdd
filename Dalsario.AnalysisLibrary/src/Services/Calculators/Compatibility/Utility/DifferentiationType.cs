using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.Resources;

namespace Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Utility
{
    /// <summary>
    /// Describe data differentiate type.
    /// </summary>
    public enum DifferentiationType
    {
        /// <summary>
        /// Forward differentiation type.
        /// </summary>
        [EnumDisplayName("Enum_DifferentiationType_Forward", typeof(Labels))]
        Forward,

        /// <summary>
        /// Backward differentiation type.
        /// </summary>
        [EnumDisplayName("Enum_DifferentiationType_Backward", typeof(Labels))]
        Backward
    }
}
