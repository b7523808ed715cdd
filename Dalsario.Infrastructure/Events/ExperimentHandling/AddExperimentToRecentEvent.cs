namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks for an experiment file to be added to the list of recent files.
    /// </summary>
    public class AddExperimentToRecentEvent : EventAggregatorEventBase<AddExperimentToRecentArguments>
    {
    }
}
