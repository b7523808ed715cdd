using Dalsario.Common.Events;
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.HRMPlugin.Events
{
    /// <summary>
    /// The AfterFinishRefreshDataEvent class.
    /// </summary>
    public class AfterFinishRefreshDataEvent : EventAggregatorEventBase<DataChangedEventArgs>
    {
    }
}
