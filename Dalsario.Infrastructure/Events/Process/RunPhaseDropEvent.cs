namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that a run phase was dropped on the run profile editor.
    /// </summary>
    public class RunPhaseDropEvent : EventAggregatorEventBase<RunPhaseDropArguments>
    {
    }
}
