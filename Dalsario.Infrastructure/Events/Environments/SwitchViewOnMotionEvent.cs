namespace Dalsario.Infrastructure.Events.Environments
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Reports a swipe gesture, so that the environment or the experiment step shown can follow it.
    /// </summary>
    public class SwitchViewOnMotionEvent : EventAggregatorEventBase<SwitchViewOnMotionArguments>
    {
    }
}
