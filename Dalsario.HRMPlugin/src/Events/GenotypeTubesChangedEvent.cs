using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.HRMPlugin.Events
{
    /// <summary>
    /// The GenotypeTubesChangedEvent class.
    /// </summary>
    public class GenotypeTubesChangedEvent : EventAggregatorEventBase<GenotypeTubesChangedEventArgs> { }
}
