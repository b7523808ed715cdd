namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks for the current experiment to be saved as a template.
    /// </summary>
    public class SaveAsTemplateCurrentExperimentEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
