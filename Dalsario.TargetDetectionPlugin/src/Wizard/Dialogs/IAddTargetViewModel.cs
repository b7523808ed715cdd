using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.DataTypes;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using System.Collections.ObjectModel;
using System.Windows;

namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    /// <summary>
    /// Dialog for adding targets, with the acquisitions they can be based on.
    /// </summary>
    public interface IAddTargetViewModel : IViewModel
    {
        /// <summary>
        /// Shows the dialog; the result tells how the user closed it.
        /// </summary>
        MessageBoxResult ShowDialog();

        /// <summary>
        /// Acquisitions available in the dialog.
        /// </summary>
        ObservableCollection<Acquisition> Acquisitions { get; set; }

        /// <summary>
        /// Gets or sets the selectable acquisitions so they can be used in the UI.
        /// </summary>
        /// <value>
        /// The selectable acquisitions.
        /// </value>
        ObservableCollection<SelectableAcquisition> SelectableAcquisitions { get; }
    }
}
