namespace Dalsario.Infrastructure.Events.Run
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that a run finished.
    /// </summary>
    public class RunFinishedEvent : EventAggregatorEventBase<RunFinishedAppLayerEventArgs>
    {
    }
}
