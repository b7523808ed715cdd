namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks for an experiment to be created from a run file of the cycler software.
    /// </summary>
    public class CreateExperimentFromRotorgeneFileSystemEvent : EventAggregatorEventBase<CreateExperimentFromRotorgeneFileSystemEventArguments>
    {
    }
}
