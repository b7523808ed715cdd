namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks for a new, empty experiment.
    /// </summary>
    public class CreateEmptyExperimentEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
