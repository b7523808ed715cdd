/*
 * Extends the temperature step view model with the CycleStep it wraps and a settable flag that
 * enables removal.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    public interface ICycleStepViewModel : IViewModel, ITemperatureStepViewModel
    {
        CycleStep CycleStep { get; set; }
        bool IsRemoveEnabled { get; set; }
    }
}
