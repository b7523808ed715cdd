using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.HRMPlugin.Events
{
    /// <summary>
    /// The SelectedTargetChangedEvent class.
    /// </summary>
    public class SelectedTargetChangedEvent : EventAggregatorEventBase<SelectedTargetChangedEventArgument> { }
}
