/*
 * Event aggregator event type with a ControllerIdArgument payload and no members beyond its base.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.ExperimentModification;

namespace Dalsario.Process.Events
{
    public class ExperimentCreationSuccessfulEvent : EventAggregatorEventBase<ControllerIdArgument> { }
}
