using Dalsario.Common.Events;
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.HRMPlugin.Events
{
    /// <summary>
    /// The GenotypeChangedEvent class.
    /// </summary>
    public class GenotypeChangedEvent : EventAggregatorEventBase<DataChangedEventArgs> { }
}
