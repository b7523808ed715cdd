namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the targets the user defined changed.
    /// </summary>
    public class UserDefinedTargetsChangedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
