/*
 * Declares a summary tab view model with a command that opens the target detection wizard, a
 * settable validity flag and a read-only flag for wizard availability.
 */
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>Interface of the <see cref="AnalysisSummaryTabViewModel"/>.</summary>
    public interface IAnalysisSummaryTabViewModel : IViewModel, INotifyPropertyChanged
    {
        RalsatraCommand OpenTargetDetectionWizardCommand { get; }
        bool IsTabValid { get; set; }
        bool WizardIsEnabled { get; }
    }
}
