namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks for the current experiment to be saved.
    /// </summary>
    public class SaveCurrentExperimentEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
