namespace Dalsario.Infrastructure.Events.Run
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that a run started; the payload is the unique id of the run controller.
    /// </summary>
    public class RunStartedEvent : EventAggregatorEventBase<int>
    {
    }
}
