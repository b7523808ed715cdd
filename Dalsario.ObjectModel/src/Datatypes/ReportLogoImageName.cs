using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Datatypes
{
    /// <summary>
    /// Specifies enumeration of report logo image name.
    /// </summary>
    public enum ReportLogoImageName
    {
        /// <summary>
        /// Report page header.
        /// </summary>
        [EnumDisplayName("Enum_ReportLogoImageName_ReportPageHeader", typeof(Labels))]
        ReportPageHeader = 0,

        /// <summary>
        /// Report concluding page.
        /// </summary>
        [EnumDisplayName("Enum_ReportLogoImageName_ReportConcluding", typeof(Labels))]
        ReportConcluding
    }
}
