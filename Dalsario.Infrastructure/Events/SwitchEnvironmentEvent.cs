namespace Dalsario.Infrastructure.Events
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks the environment selector to show another environment.
    /// </summary>
    public class SwitchEnvironmentEvent : EventAggregatorEventBase<SwitchEnvironmentArguments>
    {
    }
}
