/*
 * Event aggregator event type with a ControllerIdArgument payload, adding no members to the base.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.ExperimentModification;

namespace Dalsario.Process.Events
{
    public class ExperimentSavingSuccessfulEvent : EventAggregatorEventBase<ControllerIdArgument> { }
}
