/*
 * Extends the temperature step contract with a settable object model Melt, a nullable temperature
 * delta and two flags for showing the duration and temperature delta editors.
 */
namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Infrastructure.Interfaces.RunProfile;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
    
    public interface IRampViewModel : ITemperatureStepViewModel
    {
        Melt ObjModelMelt
        {
            get;
            set;
        }

        double? TemperatureDelta
        {
            get;
            set;
        }

        /// <summary>
        /// The two flags are independent, so both editors may be shown or hidden at the same time.
        /// </summary>
        bool ShowDurationEditor
        {
            get;
            set;
        }

        bool ShowTemperatureDeltaEditor
        {
            get;
            set;
        }
    }
}
