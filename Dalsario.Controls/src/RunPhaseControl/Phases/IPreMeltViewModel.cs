/*
 * Extends the temperature step contract with a settable object model Melt, the same type the ramp
 * contract exposes.
 */
namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Infrastructure.Interfaces.RunProfile;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    public interface IPreMeltViewModel : ITemperatureStepViewModel
    {
        Melt ObjModelMelt
        {
            get;
            set;
        }
    }
}
