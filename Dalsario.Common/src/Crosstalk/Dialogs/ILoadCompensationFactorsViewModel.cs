/*
 * Declares the view model for choosing compensation factors. Initialize takes the channel
 * collections, ShowDialog returns a MessageBoxResult, and CloseCommand carries a MessageBoxResult
 * as its parameter. It lists available coefficient factors and coefficient pair containers, tracks
 * the selected factors, and offers a delete command. It also acts as an
 * IContainerPropertyChangedListener, so containers can report property changes back to it.
 */
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.DataTypes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace Dalsario.Common.Crosstalk.Dialogs
{
    public interface ILoadCompensationFactorsViewModel : IViewModel, INotifyPropertyChanged, IDisposable, IContainerPropertyChangedListener
    {
        MessageBoxResult ShowDialog();
        void Initialize(IEnumerable<ChannelCollection> channels);
        RalsatraParameterCommand<MessageBoxResult> CloseCommand { get; }
        RalsatraCommand DeleteFactorsCommand { get; }
        CoefficientFactors SelectedCoefficientFactors { get; set; }
        ObservableCollection<SelectableCrosstalkPairContainer> AvailableCoefficients { get; }
        ObservableCollection<CoefficientFactors> AvailableCoefficientFactors { get; }

        CoefficientFactors GetCoefficientFactors();
    }
}
