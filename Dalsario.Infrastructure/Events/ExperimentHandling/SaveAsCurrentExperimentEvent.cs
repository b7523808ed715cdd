namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks for the current experiment to be saved under a new name.
    /// </summary>
    public class SaveAsCurrentExperimentEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
