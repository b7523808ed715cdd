/*
 * View model for a dialog that copies analysis parameters to other targets. It exposes the
 * selectable destination targets, a text of the selected names, a flag for exactly one selection,
 * and an OK command.
 */
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;

namespace Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Dialogs
{
    public interface ICopyAnalysisParametersViewModel
        : IAnalysisParametersSubViewModel
    {
        ObservableCollection<SelectableTarget> PossibleDestinationTargets { get; }
        string SelectedDestinationTargetsNames { get; }
        bool IsExactlyOneTargetSelected { get; }

        RalsatraCommand OkCommand { get; }
    }
}
