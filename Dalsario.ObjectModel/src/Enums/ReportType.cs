using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Enums
{
    /// <summary>
    /// Contains the report type which can be generated.
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// Short report type with only the result table.
        /// </summary>
        [EnumDisplayName("reportSettingsEnum_Short", typeof(Labels))]
        Short = 0,

        /// <summary>
        /// Standard report type with result table, amplification curves,
        /// melting curves and derivative plot.
        /// </summary>
        [EnumDisplayName("reportSettingsEnum_Standard", typeof(Labels))]
        Standard,

        /// <summary>
        /// Detailed report type with result table, amplification curves,
        /// melting curves, derivative plot and calibration curves.
        /// </summary>
        [EnumDisplayName("reportSettingsEnum_Detailed", typeof(Labels))]
        Detailed
    }
}
