namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the selection of tubes finished changing.
    /// </summary>
    public class UpdateTubeSelectionFinishedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
