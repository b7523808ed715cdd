/*
 * Declares a view model with two get-only observable collections, the selected assays and the
 * assay rule results; callers using this interface can change their contents but cannot replace
 * them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>Interface of the <see cref="AssayResultsViewModel"/>.</summary>
    public interface IAssayResultsViewModel : IViewModel, INotifyPropertyChanged
    {
        ObservableCollection<Assay> SelectedAssays { get; }
        ObservableCollection<AssayRuleResult> AssayRuleResults { get; }
    }
}
