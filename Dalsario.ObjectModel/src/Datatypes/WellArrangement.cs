using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Datatypes
{
    /// <summary>
    /// Contains the wellArrangement of the experiment will be performed.
    /// </summary>
    public enum WellArrangement
    {
        /// <summary>
        /// No format specified.
        /// </summary>
        [EnumDisplayName("Enum_WellArrangement_None", typeof(Labels))]
        None = 0,

        /// <summary>
        /// Wells are arranged row by row.
        /// </summary>
        [EnumDisplayName("Enum_WellArrangement_RowByRow", typeof(Labels))]
        RowByRow,

        /// <summary>
        /// Wells are arranged column by column.
        /// </summary>
        [EnumDisplayName("Enum_WellArrangement_ColumnByColumn", typeof(Labels))]
        ColumnByColumn
    }
}
