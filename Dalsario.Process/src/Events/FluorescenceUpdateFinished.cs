/*
 * Event aggregator event type whose payload is a ControllerIdArgument; no members of its own.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.ExperimentModification;

namespace Dalsario.Process.Events
{
    public class FluorescenceUpdateFinished: EventAggregatorEventBase<ControllerIdArgument> { }
}
