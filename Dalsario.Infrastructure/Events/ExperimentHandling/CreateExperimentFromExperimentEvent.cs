namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks for an experiment to be opened from an experiment made elsewhere (e.g. by a wizard of a plug-in).
    /// </summary>
    public class CreateExperimentFromExperimentEvent : EventAggregatorEventBase<CreateExperimentFromExperimentEventArguments>
    {
    }
}
