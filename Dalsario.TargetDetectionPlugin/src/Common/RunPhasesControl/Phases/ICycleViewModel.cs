/*
 * Declares the view model for a cycling phase: an observable list of cycle step view models, a
 * nullable repetition count, the wrapped Cycling object and two editability flags.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Experiment.Run;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    public interface ICycleViewModel : IViewModel, INotifyPropertyChanged
    {
        ObservableCollection<ICycleStepViewModel> TemperatureSteps { get; set; }
        int? RepetitionCount { get; set; }
        Cycling ObjModelCycling { get; set; }
        bool IsRunPhaseSectionEditable { get; set; }
        bool IsAcquisitionSectionEditable { get; set; }
    }
}
