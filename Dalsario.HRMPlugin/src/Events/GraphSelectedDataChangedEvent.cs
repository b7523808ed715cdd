/*
 * Declares an event-aggregator event whose payload is GraphSelectedDataChangedEventArguments; it
 * adds nothing to its generic base.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.Common.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Events
{
    public class GraphSelectedDataChangedEvent : EventAggregatorEventBase<GraphSelectedDataChangedEventArguments>
    {
    }
}
