using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Enums
{
    /// <summary>
    /// Represents the status of the autogain
    /// </summary>
    public enum AutogainStatus
    {
        /// <summary>
        /// No value set
        /// </summary>
        [EnumDisplayName("Enum_AutogainStatus_None", typeof(Labels))]
        None = 0,

        /// <summary>
        /// The calculated values are too low.
        /// </summary>
        [EnumDisplayName("Enum_AutogainStatus_TooLow", typeof(Labels))]
        TooLow,

        /// <summary>
        /// The calculated values are too high.
        /// </summary>
        [EnumDisplayName("Enum_AutogainStatus_TooHigh", typeof(Labels))]
        TooHigh,

        /// <summary>
        /// The autogain mechanism was successfully finished.
        /// </summary>
        [EnumDisplayName("Enum_AutogainStatus_Finished", typeof(Labels))]
        Finished
    }
}
