using System.Collections.ObjectModel;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    /// <summary>
    /// The dialog for naming and saving a set of compensation factors.
    /// </summary>
    public interface ISaveCoefficientFactorsDialogViewModel : IViewModel
    {
        ObservableCollection<CrosstalkPairContainer> AvailableCoefficients { get; }
        RalsatraParameterCommand<MessageBoxResult> CloseCommand { get; }
        CoefficientFactors CoefficientFactors { get; }
        string CoefficientFactorsName { get; set; }
        /// <summary>
        /// The largest length allowed for CoefficientFactorsName.
        /// </summary>
        int MaxLengthCoefficientFactorsName { get; }

        MessageBoxResult ShowDialog();

        /// <summary>
        /// Must be called with the factors to save before ShowDialog.
        /// </summary>
        void Initialize(CoefficientFactors factors);
    }
}
