namespace Dalsario.Infrastructure.Events.Run
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports the progress of the run.
    /// </summary>
    public class RunProgressEvent : EventAggregatorEventBase<RunProgressEventArgs>
    {
    }
}
