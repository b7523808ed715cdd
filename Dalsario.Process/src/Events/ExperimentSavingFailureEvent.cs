/*
 * Event aggregator event type carrying a ControllerIdArgument; it declares nothing beyond the
 * base.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.ExperimentModification;

namespace Dalsario.Process.Events
{
    public class ExperimentSavingFailureEvent : EventAggregatorEventBase<ControllerIdArgument> { }
}
