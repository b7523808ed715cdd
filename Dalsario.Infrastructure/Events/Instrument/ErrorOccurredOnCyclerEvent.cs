namespace Dalsario.Infrastructure.Events.Instrument
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports an error that leaves the cycler unusable, to be shown to the user.
    /// </summary>
    public class ErrorOccurredOnCyclerEvent : EventAggregatorEventBase<ErrorOccurredOnCyclerEventArgs>
    {
    }
}
