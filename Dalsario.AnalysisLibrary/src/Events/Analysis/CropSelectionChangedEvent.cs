/*
 * Declares an event-aggregator event whose payload is CropSelectionChangedEventArgs.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    public class CropSelectionChangedEvent: EventAggregatorEventBase<CropSelectionChangedEventArgs>
    {
    }
}
