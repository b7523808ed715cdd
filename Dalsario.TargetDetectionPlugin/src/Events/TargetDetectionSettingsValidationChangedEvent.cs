/*
 * Event carrying an analysis controller's arguments, named for validation changes of
 * target-detection settings.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.AnalysisLibrary.Events.Analysis;

namespace Dalsario.TargetDetectionPlugin.Events
{
    public class TargetDetectionSettingsValidationChangedEvent : EventAggregatorEventBase<AnalysisControllerArgs>
    {
    }
}
