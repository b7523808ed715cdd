/*
 * An event-aggregator event type whose payload is DataChangedEventArgs; it adds no members.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.GeneExpressionPlugin.Common.Events
{
    public class AnalysisParameterDataChangedEvent : EventAggregatorEventBase<DataChangedEventArgs>
    {
    }
}
