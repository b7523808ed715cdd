using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.TargetDetectionPlugin.Wizard.Events
{
    /// <summary>
    /// Event which is raised when the analysis data changes in the wizard
    /// </summary>
    public class WizardAnalysisDataChangedEvent : EventAggregatorEventBase<WizardAnalysisDataChangedEventArgs>
    {
    }
}
