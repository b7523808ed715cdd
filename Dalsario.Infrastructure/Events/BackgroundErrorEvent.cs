namespace Dalsario.Infrastructure.Events
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports an error of a background task, to be shown to the user.
    /// </summary>
    public class BackgroundErrorEvent : EventAggregatorEventBase<BackgroundErrorArguments>
    {
    }
}
