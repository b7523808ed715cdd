namespace Dalsario.Infrastructure.Events.Environments
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the application is shutting down.
    /// </summary>
    public class ApplicationShuttingDownEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
