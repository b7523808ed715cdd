namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs
{
    using Ralsatra.ApplicationFramework.Foundation.Utility;

    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

    /// <summary>
    /// The names the crosstalk expander uses: its display name, the property it notifies and the
    /// constructor parameters of the crosstalk settings dialog it opens.
    /// </summary>
    public partial class CrosstalkExpanderViewModel
    {
        /// <summary>
        /// Gets the display name of the expander.
        /// </summary>
        /// <returns>The header text.</returns>
        private static string GetDisplayNameText()
        {
            return Labels.CrosstalkExpanderView_Header;
        }

        /// <summary>
        /// Gets the name of the SelectableTarget property.
        /// </summary>
        /// <returns>The property name.</returns>
        private static string GetSelectableTargetPropertyName()
        {
            return PropertyHelper.GetPropertyName<CrosstalkExpanderViewModel>(viewModel => viewModel.SelectableTarget);
        }

        /// <summary>
        /// Gets the name of the settings dialog's constructor parameter that takes the crosstalk compensation extension.
        /// </summary>
        /// <returns>The parameter name.</returns>
        private static string GetCompensationParameterName()
        {
            return "crosstalkCompensationACE";
        }

        /// <summary>
        /// Gets the name of the settings dialog's constructor parameter that takes the settings to edit.
        /// </summary>
        /// <returns>The parameter name.</returns>
        private static string GetSettingsParameterName()
        {
            return "crosstalkSettings";
        }
    }
}
