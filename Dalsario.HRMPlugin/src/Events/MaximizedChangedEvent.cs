using Dalsario.Common.Events;
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.HRMPlugin.Events
{
    /// <summary>
    /// The MaximizedChangedEvent class.
    /// </summary>
    public class MaximizedChangedEvent : EventAggregatorEventBase<DataChangedEventArgs>
    {
    }
}
