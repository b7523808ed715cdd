/*
 * Contract for a dialog shown for a selected run phase together with a collection of original
 * acquisitions, exposing a collection of new acquisitions and a settable header text.
 */
namespace Dalsario.Controls.RunPhaseControl
{
    using System.Collections.ObjectModel;
    using System.Windows;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    public interface IAcquisitionsViewModel : IViewModel
    {
        /// <summary>
        /// includeOriginalAcquisitions is passed alongside the originals, and the outcome comes
        /// back as a MessageBoxResult rather than a bool.
        /// </summary>
        MessageBoxResult ShowDialog(IRunPhase selectedRunPhase, ObservableCollection<Acquisition> originalAcquisitions, bool includeOriginalAcquisitions);

        ObservableCollection<Acquisition> NewAcquisitions
        {
            get;
        }

        string AcquisitionEditDialogHeaderText
        {
            get;
            set;
        }
    }
}
