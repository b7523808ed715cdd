using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Defines the target type
    /// </summary>
    public enum TargetType
    {
        /// <summary>
        /// Target type Internal control.
        /// </summary>
        [EnumDisplayName("Enum_TargetType_IC", typeof(Labels))]
        IC,

        /// <summary>
        /// Target type Sample test.
        /// </summary>
        [EnumDisplayName("Enum_TargetType_Test", typeof(Labels))]
        Test,

        /// <summary>
        /// Target type Reference gene.
        /// </summary>
        [EnumDisplayName("Enum_TargetType_RG", typeof(Labels))]
        RG,
    }
}
