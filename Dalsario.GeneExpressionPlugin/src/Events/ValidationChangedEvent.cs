namespace Dalsario.GeneExpressionPlugin.Events
{
    /// <summary>
    /// EventAggregator event for Validation Changes
    /// </summary>
    public class ValidationChangedEvent : Ralsatra.ApplicationFramework.Foundation.Events.EventAggregatorEventBase<ValidationChangedEventArgs>
    {
    }
}
