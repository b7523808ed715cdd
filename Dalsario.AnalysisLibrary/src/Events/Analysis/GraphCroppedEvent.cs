/*
 * Declares an event-aggregator event whose payload is GraphCroppedEventArgs.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    public class GraphCroppedEvent : EventAggregatorEventBase<GraphCroppedEventArgs>
    {
    }
}
