namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that another run phase was selected in the run profile editor.
    /// </summary>
    public class PhaseSelectionChangedEvent : EventAggregatorEventBase<PhaseSelectionChangedEventArguments>
    {
    }
}
