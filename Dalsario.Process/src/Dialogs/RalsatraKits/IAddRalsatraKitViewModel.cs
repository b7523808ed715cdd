namespace Dalsario.Process.Dialogs
{
    using System.Collections.ObjectModel;
    using System.Windows;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// The contract of the dialog adding kit lots to an experiment
    /// (<see cref="RalsatraKits.AddRalsatraKitViewModel"/>); the experiment settings step opens it.
    /// </summary>
    public interface IAddRalsatraKitViewModel : IViewModel
    {
        /// <summary>
        /// Gets the kit lots added.
        /// </summary>
        ObservableCollection<RalsatraKitLot> SelectedRalsatraKits { get; }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns><see cref="MessageBoxResult.OK"/> if the lots are to be added.</returns>
        MessageBoxResult ShowDialog();
    }
}
