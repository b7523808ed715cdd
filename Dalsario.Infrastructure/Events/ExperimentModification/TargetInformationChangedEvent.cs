namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the settings of a target changed.
    /// </summary>
    public class TargetInformationChangedEvent : EventAggregatorEventBase<ControllerIdArgument>
    {
    }
}
