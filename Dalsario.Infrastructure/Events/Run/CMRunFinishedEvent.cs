namespace Dalsario.Infrastructure.Events.Run
{
    using Dalsario.Infrastructure.DataTypes;
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports how the run on the cycler ended, as the cycler manager learnt it.
    /// </summary>
    public class CMRunFinishedEvent : EventAggregatorEventBase<RunFinishedTypeAppLayer>
    {
    }
}
