using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Enums
{
    /// <summary>
    /// Represents the type of the autogain
    /// </summary>
    public enum AutogainType
    {
        /// <summary>
        /// No type set.
        /// </summary>
        [EnumDisplayName("Enum_AutogainType_None", typeof(Labels))]
        None = 0,

        /// <summary>
        /// Specifies that the autogain values were calculated during the cycling process.
        /// </summary>
        [EnumDisplayName("Enum_AutogainType_Cycling", typeof(Labels))]
        Cycling,

        /// <summary>
        /// Specifies that the autogain values were calculated during the melt process.
        /// </summary>
        [EnumDisplayName("Enum_AutogainType_Melt", typeof(Labels))]
        Melt
    }
}
