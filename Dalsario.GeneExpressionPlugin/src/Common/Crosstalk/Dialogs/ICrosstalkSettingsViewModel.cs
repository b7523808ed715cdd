using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums;
using System.Windows;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    /// <summary>
    /// The dialog for editing crosstalk settings.
    /// </summary>
    public interface ICrosstalkSettingsViewModel : IViewModel
    {
        CompensationLimit CompensationLimit { get; set; }

        /// <summary>
        /// Tube selection is only offered when this is true.
        /// </summary>
        bool AllowTubeSelection { get; }

        void SetSelectedCrosstalkPair(CrosstalkTubesPairContainer sender);
        CrosstalkSettings CrosstalkSettings { get; }
        /// <summary>
        /// The result tells whether the edits were accepted.
        /// </summary>
        MessageBoxResult ShowDialog();
    }
}
