using Dalsario.ObjectModel.Resources;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Defines the status of an experiment.
    /// </summary>
    public enum ExperimentStatus
    {
        /// <summary>
        /// Experiment has been created, but not run.
        /// </summary>
        [EnumDisplayName("Enum_ExperimentStatus_None", typeof(Labels))]
        None,

        /// <summary>
        /// Experiment has been created.
        /// </summary>
        [EnumDisplayName("Enum_ExperimentStatus_Created", typeof(Labels))]
        Created,

        /// <summary>
        /// Experiment has been started on the cobas z 480 system.
        /// </summary>
        [EnumDisplayName("Enum_ExperimentStatus_Running", typeof(Labels))]
        Running,

        /// <summary>
        /// Experiment has been successfully run.
        /// </summary>
        [EnumDisplayName("Enum_ExperimentStatus_RunFinished", typeof(Labels))]
        RunFinished,

        /// <summary>
        /// Experiment has been stopped on the cobas z 480 system.
        /// </summary>
        [EnumDisplayName("Enum_ExperimentStatus_RunStopped", typeof(Labels))]
        RunStopped,

        /// <summary>
        /// The experiment run on the cobas z 480 system did not succeed.
        /// </summary>
        [EnumDisplayName("Enum_ExperimentStatus_RunFailed", typeof(Labels))]
        RunFailed
    }
}
