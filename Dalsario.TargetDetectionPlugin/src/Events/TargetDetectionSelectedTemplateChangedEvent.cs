using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.TargetDetectionPlugin.Events
{
    /// <summary>
    /// Event whichh is raised when the selected template has changed in the template editor
    /// </summary>
    public class TargetDetectionSelectedTemplateChangedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
