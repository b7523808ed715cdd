/*
 * Event carrying an analysis controller's arguments; AssayResultsViewModel filters it by
 * controller id.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.AnalysisLibrary.Events.Analysis;

namespace Dalsario.TargetDetectionPlugin.Events
{
    public class TargetDetectionDataInResultsChanged : EventAggregatorEventBase<AnalysisControllerArgs>
    {
    }
}
