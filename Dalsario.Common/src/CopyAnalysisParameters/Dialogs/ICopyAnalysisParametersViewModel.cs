/*
 * Declares a disposable, change-notifying dialog view model that offers SelectableTarget entries
 * as possible destinations. It exposes the chosen names as one string, a flag for exactly one
 * selection, and an OK command.
 */
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Dalsario.Common.CopyAnalysisParameters.Dialogs
{
    public interface ICopyAnalysisParametersViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        ObservableCollection<SelectableTarget> PossibleDestinationTargets { get; }
        string SelectedDestinationTargetsNames { get; }
        bool IsExactlyOneTargetSelected { get; }
        RalsatraCommand OkCommand { get; }
    }
}
