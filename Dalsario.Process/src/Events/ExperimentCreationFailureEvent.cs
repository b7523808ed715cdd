/*
 * Event aggregator event type whose payload is a HandleExceptionArgument.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.Process.Events
{
    public class ExperimentCreationFailureEvent : EventAggregatorEventBase<HandleExceptionArgument> { }
}
