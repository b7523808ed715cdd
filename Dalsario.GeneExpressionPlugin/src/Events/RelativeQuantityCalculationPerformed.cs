/*
 * Defines an event type whose argument type is EmptyEventArgument, so it carries no payload data.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.GeneExpressionPlugin.Events
{
    public class RelativeQuantityCalculationPerformed : EventAggregatorEventBase<EmptyEventArgument>
    {
        public RelativeQuantityCalculationPerformed()
        {
        }
    }
}
