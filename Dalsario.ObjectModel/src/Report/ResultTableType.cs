using Dalsario.ObjectModel.Resources;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.ObjectModel.Report
{
    /// <summary>
    /// Defines the type of the result report.
    /// </summary>
    public enum ResultTableType
    {
        /// <summary>
        /// No order.
        /// </summary>
        [EnumDisplayName("reportSettingsEnum_TableView", typeof(Labels))]
        TableView = 0,

        /// <summary>
        /// Sorted by sample well
        /// </summary>
        [EnumDisplayName("reportSettingsEnum_SampleView", typeof(Labels))]
        SampleView,

        /// <summary>
        /// Grouped by sample group
        /// </summary>
        [EnumDisplayName("reportSettingsEnum_GroupView", typeof(Labels))]
        GroupView
    }
}
