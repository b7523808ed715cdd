/*
 * Declares the view model for naming and saving a set of coefficient factors. Initialize receives
 * the factors, and the view model lists coefficient pair containers. The name is settable, with a
 * maximum length exposed alongside it. ShowDialog and CloseCommand both deal in MessageBoxResult.
 */
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace Dalsario.Common.Crosstalk.Dialogs
{
    public interface ISaveCoefficientFactorsDialogViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        MessageBoxResult ShowDialog();
        void Initialize(CoefficientFactors factors);
        ObservableCollection<CrosstalkPairContainer> AvailableCoefficients { get; }
        RalsatraParameterCommand<MessageBoxResult> CloseCommand { get; }
        CoefficientFactors CoefficientFactors { get; }
        string CoefficientFactorsName { get; set; }
        int MaxLengthCoefficientFactorsName { get; }
    }
}
