/*
 * Declares a view model made of two parts, a pre-melt temperature step and a ramp, each paired
 * with its own view, plus two editability flags.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    public interface IMeltHybViewModel : IViewModel
    {
        ITemperatureStepViewModel PreMeltViewModel { get; set; }
        IRampViewModel RampViewModel { get; set; }
        IView PreMeltView { get; set; }
        IView RampView { get; set; }
        bool IsRunPhaseSectionEditable { get; set; }
        bool IsAcquisitionSectionEditable { get; set; }
    }
}
