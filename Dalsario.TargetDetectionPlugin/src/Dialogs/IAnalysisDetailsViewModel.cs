/*
 * Declares a change-notifying view model whose only added member is a read-only observable
 * collection of tube results.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>Interface of the <see cref="AnalysisDetailsViewModel"/>.</summary>
    public interface IAnalysisDetailsViewModel : IViewModel, INotifyPropertyChanged
    {
        ObservableCollection<TubeResults> TubeResults { get; }
    }
}
