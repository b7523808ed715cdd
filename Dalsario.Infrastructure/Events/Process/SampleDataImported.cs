namespace Dalsario.Infrastructure.Events.Process
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that sample data were imported into the experiment.
    /// </summary>
    public class SampleDataImported : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
