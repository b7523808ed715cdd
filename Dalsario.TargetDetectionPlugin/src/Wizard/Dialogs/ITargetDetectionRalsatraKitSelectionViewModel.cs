using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Kits;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    /// <summary>
    /// Kit selection in which application, starting material and reagent type filter the listed
    /// kits.
    /// </summary>
    public interface ITargetDetectionRalsatraKitSelectionViewModel : IViewModel
    {
        /// <summary>
        /// The kits matching the application, starting material and the reagent type scheme
        /// </summary>
        ObservableCollection<RalsatraKit> FilteredKits { get; }

        /// <summary>
        /// Changing a selection changes which kits are listed.
        /// </summary>
        string SelectedKitApplication { get; set; }

        string SelectedStartMaterial { get; set; }

        string SelectedReagentType { get; set; }

        /// <summary>
        /// Reset the selected kit.
        /// </summary>
        void ResetSelectedKit();
    }
}
