/*
 * Contract pairing a pre-melt step and a ramp, each held as a view model and as a view, plus an
 * editable flag.
 */
namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using Infrastructure.Interfaces.RunProfile;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "DT Hyp in MeltHyb is correctly spelled")]
    public interface IMeltHybViewModel : IViewModel
    {
        /// <summary>
        /// Typed as the general temperature step contract, not as IPreMeltViewModel, so any
        /// temperature step view model fits here.
        /// </summary>
        ITemperatureStepViewModel PreMeltViewModel
        {
            get;
            set;
        }

        IRampViewModel RampViewModel
        {
            get;
            set;
        }

        /// <summary>
        /// Views and view models are set separately, so nothing here keeps a view matched to its
        /// view model.
        /// </summary>
        IView PreMeltView
        {
            get;
            set;
        }

        IView RampView
        {
            get;
            set;
        }

        bool IsEditable 
        { 
            get; 
            set;
        }
    }
}
