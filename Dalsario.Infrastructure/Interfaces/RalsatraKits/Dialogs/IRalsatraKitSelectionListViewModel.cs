namespace Dalsario.Infrastructure.Interfaces.RalsatraKits.Dialogs
{
    using System.Collections.ObjectModel;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// View model of the list of the kits of an experiment.
    /// </summary>
    public interface IRalsatraKitSelectionListViewModel : IViewModel
    {
        /// <summary>
        /// Gets or sets the kits of the experiment; the list changes this collection.
        /// </summary>
        ObservableCollection<RalsatraKitLot> SelectedRalsatraKits { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the list can be edited.
        /// </summary>
        bool IsEditable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the lot numbers can be edited.
        /// </summary>
        bool IsLotNumberEditable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the expiry dates of the kits can be edited.
        /// </summary>
        bool IsKitExpireDateEditable { get; set; }
    }
}
