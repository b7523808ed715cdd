namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks for a kit to be added to the experiment.
    /// </summary>
    public class AddRalsatraKitEvent : EventAggregatorEventBase<AddRalsatraKitEventArgs>
    {
    }
}
