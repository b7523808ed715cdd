using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Represents the run phase types.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Naming",
        "CA1717:OnlyFlagsEnumsShouldHavePluralNames",
        Justification = "RC Too much risk.")]
    public enum RunPhaseTypes
    {
        /// <summary>
        /// Constant step temperature. Holds constant throughout the specified hold time.
        /// Highly flexible.
        /// </summary>
        [EnumDisplayName("Enum_RunPhaseTypes_Step", typeof(Messages))]
        Step,

        /// <summary>
        /// Run Phase for Two StepCycling
        /// </summary>
        [EnumDisplayName("Enum_RunPhaseTypes_CyclingTwoSteps", typeof(Messages))]
        CyclingTwoSteps,

        /// <summary>
        /// Run Phase for three StepCycling
        /// </summary>
        [EnumDisplayName("Enum_RunPhaseTypes_CyclingThreeSteps", typeof(Messages))]
        CyclingThreeSteps,

        /// <summary>
        /// Hold step, always follows reaction step. Finishes method Run Phase.
        /// </summary>
        [EnumDisplayName("Enum_RunPhaseTypes_Hold", typeof(Messages))]
        Hold,

        /// <summary>
        /// High-resolution melt.
        /// </summary>
        [EnumDisplayName("Enum_RunPhaseTypes_Hrm", typeof(Messages))]
        Hrm,

        /// <summary>
        /// Hybridization step.
        /// </summary>
        [EnumDisplayName("Enum_RunPhaseTypes_Hybrid", typeof(Messages))]
        Hybrid,

        /// <summary>
        /// Hybridization step followed by a HRM.
        /// </summary>
        [EnumDisplayName("Enum_RunPhaseTypes_HybridHrm", typeof(Messages))]
        HybridHrm,

        /// <summary>
        /// Melt.
        /// </summary>
        [EnumDisplayName("Enum_RunPhaseTypes_Melt", typeof(Messages))]
        Melt,

        /// <summary>
        /// Run Phase for amplification
        /// </summary>
        [EnumDisplayName("Enum_RunPhaseTypes_Cycling", typeof(Messages))]
        Cycling
    }
}
