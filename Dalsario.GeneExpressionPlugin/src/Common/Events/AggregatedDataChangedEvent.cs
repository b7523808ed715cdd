using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.GeneExpressionPlugin.Common.Events
{
    /// <summary>
    /// Class for the propagation of changed aggregated data
    /// </summary>
    public class AggregatedDataChangedEvent : EventAggregatorEventBase<AggregatedDataChangedEventArgs>
    {
    }
}
