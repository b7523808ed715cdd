namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks for an experiment to be created from an experiment or template file.
    /// </summary>
    public class CreateExperimentFromFileSystemEvent : EventAggregatorEventBase<CreateExperimentFromFileSystemArguments>
    {
    }
}
