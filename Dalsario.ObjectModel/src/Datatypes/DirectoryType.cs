using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Datatypes
{
    /// <summary>
    /// Represents the type of the directory.
    /// </summary>
    public enum DirectoryType
    {
        /// <summary>
        /// Specifies that the type is a experiment.
        /// </summary>
        [EnumDisplayName("DirectoryItem_Experiment_Label", typeof(Labels))]
        Experiment = 0,

        /// <summary>
        /// Specifies that the type is a export.
        /// </summary>
        [EnumDisplayName("DirectoryItem_Export_Label", typeof(Labels))]
        Export,

        /// <summary>
        /// Specifies that the type is a template.
        /// </summary>
        [EnumDisplayName("DirectoryItem_Template_Label", typeof(Labels))]
        Template,

        /// <summary>
        /// Specifies that the type is a import.
        /// </summary>
        [EnumDisplayName("DirectoryItem_Import_Label", typeof(Labels))]
        Import,

        /// <summary>
        /// Specifies that the type is a report.
        /// </summary>
        [EnumDisplayName("DirectoryItem_Report_Label", typeof(Labels))]
        Report
    }
}
