/*
 * Declares an aggregator event type with no members of its own, whose payload is
 * AnalysisControllerArgs.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.AnalysisLibrary.Events.Analysis;

namespace Dalsario.GeneExpressionPlugin.Common.Events
{
    public class QuantificationAnalysisStartedEvent : EventAggregatorEventBase<AnalysisControllerArgs>
    {
    }
}
