/*
 * Extends the temperature step view model with a Melt object, a nullable temperature delta, and
 * flags that choose whether the duration and delta editors are shown.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    public interface IRampViewModel : ITemperatureStepViewModel
    {
        Melt ObjModelMelt { get; set; }
        double? TemperatureDelta { get; set; }
        bool ShowDurationEditor { get; set; }
        bool ShowTemperatureDeltaEditor { get; set; }
    }
}
