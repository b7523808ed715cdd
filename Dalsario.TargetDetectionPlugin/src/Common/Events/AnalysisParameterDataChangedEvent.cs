using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.TargetDetectionPlugin.Common.Events
{
    /// <summary>
    /// Event fired to notify data changed in Analysis Parameter(common functionality of Sample/Assay assignments) in the GUI
    /// </summary>
    public class AnalysisParameterDataChangedEvent : EventAggregatorEventBase<DataChangedEventArgs>
    {
    }
}
