using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.AnalysisLibrary.Events.Analysis;


namespace Dalsario.TargetDetectionPlugin.Common.Events
{
    /// <summary>
    /// This event represents the start of the Quantification-analysis that ends with an PerformQuantificationAnalysis(triggeredPropertyName) call to plugins.
    /// </summary>
    public class QuantificationAnalysisStartedEvent : EventAggregatorEventBase<AnalysisControllerArgs>
    {
    }
}
