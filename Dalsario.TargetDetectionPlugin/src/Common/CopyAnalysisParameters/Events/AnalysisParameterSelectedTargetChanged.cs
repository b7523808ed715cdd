/*
 * Aggregator event type that carries a source-target change to copy-parameter dialogs. It adds no
 * members of its own.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Events
{
    public class AnalysisParameterSelectedTargetChanged : EventAggregatorEventBase<AnalysisParameterSelectedTargetChangedArgs>
    {
    }
}
