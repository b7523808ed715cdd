using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.Resources;

namespace Dalsario.AnalysisLibrary.DataTypes.Compatibility
{
    /// <summary>
    /// Filter used for the melt plots to allow alignment with legacy software
    /// </summary>
    public enum Filter
    {
        /// <summary>
        /// No filter
        /// </summary>
        [EnumDisplayName("Filter_None", typeof(Labels))]
        None,

        /// <summary>
        /// Light filter
        /// </summary>
        [EnumDisplayName("Filter_Light", typeof(Labels))]
        Light,

        /// <summary>
        /// Medium filter
        /// </summary>
        [EnumDisplayName("Filter_Medium", typeof(Labels))]
        Medium,

        /// <summary>
        /// Heavy filter
        /// </summary>
        [EnumDisplayName("Filter_Heavy", typeof(Labels))]
        Heavy
    }
}
