using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.Common.Events
{
    /// <summary>
    /// Published by an analysis controller after it changed analysis parameters.
    /// </summary>
    public class AnalysisParameterDataChangedEvent : EventAggregatorEventBase<DataChangedEventArgs>
    {
    }
}
