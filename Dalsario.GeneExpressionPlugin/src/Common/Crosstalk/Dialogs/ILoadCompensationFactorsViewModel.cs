using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.DataTypes;
using IContainerPropertyChangedListener = Dalsario.Common.Crosstalk.ContainerObject.IContainerPropertyChangedListener;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    /// <summary>
    /// The dialog for picking or deleting saved compensation factors. It also hears property
    /// changes from its containers.
    /// </summary>
    public interface ILoadCompensationFactorsViewModel :
        IViewModel, IContainerPropertyChangedListener
    {
        RalsatraParameterCommand<MessageBoxResult> CloseCommand { get; }

        RalsatraCommand DeleteFactorsCommand { get; }

        /// <summary>
        /// The factors that are currently chosen in the list.
        /// </summary>
        CoefficientFactors SelectedCoefficientFactors { get; set; }

        ObservableCollection<SelectableCrosstalkPairContainer> AvailableCoefficients { get; }

        ObservableCollection<CoefficientFactors> AvailableCoefficientFactors { get; }

        MessageBoxResult ShowDialog();

        /// <summary>
        /// Only the given channel collections are offered, so call this before ShowDialog.
        /// </summary>
        void Initialize(IEnumerable<ChannelCollection> channels);

        /// <summary>
        /// Returns the chosen factors after the dialog closes.
        /// </summary>
        CoefficientFactors GetCoefficientFactors();
    }
}
