/*
 * Extends the temperature step view model with the Melt object model it wraps.
 */
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    public interface IPreMeltViewModel : ITemperatureStepViewModel
    {
        Melt ObjModelMelt { get; set; }
    }
}
