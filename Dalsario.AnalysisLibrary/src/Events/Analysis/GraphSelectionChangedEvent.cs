/*
 * Declares an event-aggregator event whose payload is GraphSelectionChangedEventArgs.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    public class GraphSelectionChangedEvent : EventAggregatorEventBase<GraphSelectionChangedEventArgs>
    {
    }
}
