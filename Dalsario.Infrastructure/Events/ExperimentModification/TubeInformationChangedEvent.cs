namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports that the settings of a tube changed.
    /// </summary>
    public class TubeInformationChangedEvent : EventAggregatorEventBase<ControllerIdArgument>
    {
    }
}
