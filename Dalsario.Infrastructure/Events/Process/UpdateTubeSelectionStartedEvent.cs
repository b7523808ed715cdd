namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the selection of tubes starts to change.
    /// </summary>
    public class UpdateTubeSelectionStartedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
