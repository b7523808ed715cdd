/*
 * Declares an event-aggregator event whose payload is a ControllerIdArgument from the
 * Infrastructure events namespace.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.Infrastructure.Events.ExperimentModification;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    public class TargetsChangedByAnalysisControllerEvent : EventAggregatorEventBase<ControllerIdArgument>
    {
    }
}
