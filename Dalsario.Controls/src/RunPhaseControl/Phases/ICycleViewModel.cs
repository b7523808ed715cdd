/*
 * Contract for a cycle view model holding its steps as cycle step view models, a repetition count
 * and the object model Cycling it is tied to.
 */
namespace Dalsario.Controls.RunPhaseControl.Phases
{
    using System.Collections.ObjectModel;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.ObjectModel.Experiment.Run;

    public interface ICycleViewModel : IViewModel
    {
        ObservableCollection<ICycleStepViewModel> TemperatureSteps
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so the count can be absent, and readers must handle null.
        /// </summary>
        int? RepetitionCount
        {
            get;
            set;
        }

        Cycling ObjModelCycling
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
