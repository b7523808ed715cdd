namespace Dalsario.Infrastructure.Events.Run
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports an error of the cycler during a run, to be shown on the run screen.
    /// </summary>
    public class ErrorOccurredDuringRunEvent : EventAggregatorEventBase<ErrorOccurredDuringRunEventArgs>
    {
    }
}
