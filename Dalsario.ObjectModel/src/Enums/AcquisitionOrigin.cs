using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Enums
{
    /// <summary>
    /// Represents the origin of acquisitions
    /// </summary>
    public enum AcquisitionOrigin
    {
        /// <summary>
        /// No origin set
        /// </summary>
        [EnumDisplayName("Enum_AcquisitionOrigin_None", typeof(Labels))]
        None = 0,

        /// <summary>
        /// The cycling process.
        /// </summary>
        [EnumDisplayName("Enum_AcquisitionOrigin_Cycling", typeof(Labels))]
        Cycling,

        /// <summary>
        /// The melt process.
        /// </summary>
        [EnumDisplayName("Enum_AcquisitionOrigin_Melt", typeof(Labels))]
        Melt,

        /// <summary>
        /// The HRM process.
        /// </summary>
        [EnumDisplayName("Enum_AcquisitionOrigin_HRM", typeof(Labels))]
        HRM,

        /// <summary>
        /// The hybrid process.
        /// </summary>
        [EnumDisplayName("Enum_AcquisitionOrigin_Hybrid", typeof(Labels))]
        Hybrid,

        /// <summary>
        /// The HRM-hybrid process.
        /// </summary>
        [EnumDisplayName("Enum_AcquisitionOrigin_HrmHybrid", typeof(Labels))]
        HrmHybrid
    }
}
