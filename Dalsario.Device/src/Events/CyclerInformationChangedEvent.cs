using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.Device.Events.Arguments;

namespace Dalsario.Device.Events
{
    /// <summary>
    /// Represents an event to notify the information related to a cycler have been changed.
    /// </summary>
    public class CyclerInformationChangedEvent : EventAggregatorEventBase<CyclerInformationChangedEventArgs>
    {
    }
}
