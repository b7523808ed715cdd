using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.AnalysisLibrary.Events.Analysis;

namespace Dalsario.HRMPlugin.Events
{
    /// <summary>
    /// Published by the HRM analysis controller when an analysis has finished (also when it failed);
    /// the argument names the controller.
    /// </summary>
    public class AnalysisFinishedEvent : EventAggregatorEventBase<AnalysisControllerArgs>
    {
    }
}
