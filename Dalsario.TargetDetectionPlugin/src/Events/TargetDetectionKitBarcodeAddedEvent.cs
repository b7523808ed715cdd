using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.TargetDetectionPlugin.Events.Arguments;

namespace Dalsario.TargetDetectionPlugin.Events
{
    /// <summary>
    /// event which is raised when a new barcode was scanned in the kit lot scan step
    /// </summary>
    public class TargetDetectionKitBarcodeAddedEvent : EventAggregatorEventBase<TargetDetectionKitBarcodeAddedEventArgs>
    {
    }
}
