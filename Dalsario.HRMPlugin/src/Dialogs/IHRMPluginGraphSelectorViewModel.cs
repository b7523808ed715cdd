using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Common.DataTypes;
using Dalsario.Common.Interfaces;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// View model for picking which graph the HRM view shows. SelectedCurveType holds the current
    /// choice, and SelectedCurveTypeCommand takes the new SelectableCurveDataType as its parameter.
    /// IsPluginExtensionActive and PluginExtensionViewModel belong to the plug-in extension view
    /// rather than to the plain curve types.
    /// </summary>
    public interface IHRMPluginGraphSelectorViewModel : IViewModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether [is graph selected].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is graph selected]; otherwise, <c>false</c>.
        /// </value>
        bool IsGraphSelected { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is plugin extension active].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is plugin extension active]; otherwise, <c>false</c>.
        /// </value>
        bool IsPluginExtensionActive { get; set; }

        /// <summary>
        /// Gets the plugin extension view model.
        /// </summary>
        /// <value>
        /// The plugin extension view model.
        /// </value>
        IPluginExtensionViewModel PluginExtensionViewModel { get; }

        /// <summary>
        /// Gets or sets the type of the selected curve.
        /// </summary>
        /// <value>
        /// The type of the selected curve.
        /// </value>
        SelectableCurveDataType SelectedCurveType { get; set; }

        /// <summary>
        /// Gets the selected curve type command.
        /// </summary>
        /// <value>
        /// The selected curve type command.
        /// </value>
        RalsatraParameterCommand<SelectableCurveDataType> SelectedCurveTypeCommand { get; }
    }
}
