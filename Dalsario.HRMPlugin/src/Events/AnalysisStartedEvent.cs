using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.AnalysisLibrary.Events.Analysis;

namespace Dalsario.HRMPlugin.Events
{
    /// <summary>
    /// Published by the HRM analysis controller when an analysis starts; the argument names the controller.
    /// </summary>
    public class AnalysisStartedEvent : EventAggregatorEventBase<AnalysisControllerArgs>
    {
    }
}
