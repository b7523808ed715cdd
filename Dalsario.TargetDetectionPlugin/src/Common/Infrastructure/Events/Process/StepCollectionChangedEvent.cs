/*
 * Event-aggregator event whose argument describes inserting a temperature step beside a target
 * step, or removing it, within a cycling phase.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process
{
    public class StepCollectionChangedEvent : EventAggregatorEventBase<StepCollectionChangedEventArguments>
    {
    }
}
