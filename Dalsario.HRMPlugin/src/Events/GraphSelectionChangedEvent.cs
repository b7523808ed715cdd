/*
 * Event-aggregator event carrying GraphSelectionChangedEventArgs; it declares no members.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.HRMPlugin.Events
{
    public class GraphSelectionChangedEvent : EventAggregatorEventBase<GraphSelectionChangedEventArgs>
    {
    }
}
