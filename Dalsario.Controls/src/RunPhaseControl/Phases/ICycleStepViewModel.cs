/*
 * Combines the local temperature step contract with the plugin's cycle step contract of the same
 * simple name, adding a settable CycleStep and a flag for whether removal is enabled.
 */
namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using Infrastructure.Interfaces.RunProfile;

    using ObjectModel.Experiment.Run;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    public interface ICycleStepViewModel : ITemperatureStepViewModel, TargetDetectionPlugin.Common.RunPhasesControl.Phases.ICycleStepViewModel
    {
        CycleStep CycleStep { get; set; }
        bool IsRemoveEnabled { get; set; }
    }
}
