/*
 * Declares an event-aggregator event whose payload is GraphSelectedDataChangedEventArguments,
 * which describes a change in the graph's selected data.
 */
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    public class GraphSelectedDataChangedEvent : EventAggregatorEventBase<GraphSelectedDataChangedEventArguments>
    {
    }
}
