/*
 * Declares an event-aggregator event whose payload is AnalysisControllerArgs.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    public class MeltFlipSignsChangedEvent : EventAggregatorEventBase<AnalysisControllerArgs>
    {
    }
}
