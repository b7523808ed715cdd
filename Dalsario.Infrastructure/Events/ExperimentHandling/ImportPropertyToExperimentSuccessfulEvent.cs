namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that data were imported into the experiment.
    /// </summary>
    public class ImportPropertyToExperimentSuccessfulEvent : EventAggregatorEventBase<ImportPropertyToExperimentArguments>
    {
    }
}
