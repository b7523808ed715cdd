/*
 * Extends the temperature step contract with a settable object model Hold, in the same way the
 * pre-melt and ramp contracts expose a Melt.
 */
namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Infrastructure.Interfaces.RunProfile;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    public interface IHoldViewModel : ITemperatureStepViewModel
    {
        Hold ObjModelHold
        {
            get;
            set;
        }
    }
}
