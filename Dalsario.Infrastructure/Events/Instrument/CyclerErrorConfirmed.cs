namespace Dalsario.Infrastructure.Events.Instrument
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the user confirmed the error of the cycler.
    /// </summary>
    public class CyclerErrorConfirmed : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
