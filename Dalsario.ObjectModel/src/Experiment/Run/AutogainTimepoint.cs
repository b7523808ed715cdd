using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Timepoints for autogains
    /// </summary>
    [SuppressMessage(
        "Microsoft.Naming",
        "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "RC Too much risk.",
        MessageId = "Timepoint")]
    public enum AutogainTimepoint
    {
        /// <summary>
        /// Once before the first acquisition step on the thermocycler during a run
        /// </summary>
        [EnumDisplayName("Enum_AutogainTimepoint_BeforeFirstAcquisition", typeof(Labels))]
        BeforeFirstAcquisition,

        /// <summary>
        /// At the start of the experiment run.
        /// </summary>
        [EnumDisplayName("Enum_AutogainTimepoint_BeforeRun", typeof(Labels))]
        BeforeRun
    }
}
