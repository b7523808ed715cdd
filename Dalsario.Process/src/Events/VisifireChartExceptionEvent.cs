/*
 * Event aggregator event type with an EmptyEventArgument payload. The suppression attribute stops
 * the spelling rule from flagging Visifire in the type's name.
 */
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Foundation.Events;
namespace Dalsario.Process.Events
{
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Visifire", Justification = "JD: Name is correct.")]
    public class VisifireChartExceptionEvent : EventAggregatorEventBase<EmptyEventArgument>{}
}
