using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Gain methods for amplification
    /// </summary>
    public enum GainMethod
    {
        /// <summary>
        /// No gain method
        /// </summary>
        [EnumDisplayName("Enum_GainMethod_None", typeof(Labels))]
        None = 0,

        /// <summary>
        /// Automatic gain calculation
        /// </summary>
        [EnumDisplayName("Enum_GainMethod_AutoGain", typeof(Labels))]
        AutoGain = 1,

        /// <summary>
        /// Fixed gain calculation
        /// </summary>
        [EnumDisplayName("Enum_GainMethod_FixedGain", typeof(Labels))]
        FixedGain = 2
    }
}
