/*
 * Declares a tab view model that exposes a details view model, a settable validity flag, read-only
 * flags for run and tube state, and a call that prepares the details view model.
 */
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>Interface of the <see cref="AnalysisDetailsTabViewModel"/>.</summary>
    public interface IAnalysisDetailsTabViewModel : IViewModel, INotifyPropertyChanged
    {
        IAnalysisDetailsViewModel AnalysisDetailsViewModel { get; }
        bool IsTabValid { get; set; }
        bool IsRunFinished { get; }
        bool RunFinishedHasEnoughFluorescenceAndAnyTubeInUse { get; }
        bool IsRunFinishedAndAllDataAvailable { get; }
        bool AnyTubeInUse { get; }
        void PrepareAnalysisDetailsViewModel();
    }
}
