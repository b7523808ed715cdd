namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that a run phase was double-clicked in the run profile editor.
    /// </summary>
    public class RunPhaseDoubleClickedEvent : EventAggregatorEventBase<RunPhaseDoubleClickedEventArguments>
    {
    }
}
