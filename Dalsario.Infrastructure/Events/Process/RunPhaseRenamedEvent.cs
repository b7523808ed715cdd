namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the run phases were renamed.
    /// </summary>
    public class RunPhaseRenamedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
