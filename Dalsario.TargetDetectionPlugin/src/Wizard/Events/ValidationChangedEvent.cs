/*
 * Event aggregator event type carrying ValidationChangedEventArgs; it adds no members.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Events
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    public class ValidationChangedEvent : EventAggregatorEventBase<ValidationChangedEventArgs>
    {
    }
}
