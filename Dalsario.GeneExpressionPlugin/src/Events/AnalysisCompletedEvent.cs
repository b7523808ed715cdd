namespace Dalsario.GeneExpressionPlugin.Events
{
    /// <summary>
    /// EventAggregator event for a completed analysis
    /// </summary>
    public class AnalysisCompletedEvent : Ralsatra.ApplicationFramework.Foundation.Events.EventAggregatorEventBase<System.EventArgs>
    {
    }
}
