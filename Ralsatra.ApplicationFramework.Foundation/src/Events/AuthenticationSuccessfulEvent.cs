using Microsoft.Practices.Composite.Presentation.Events;

namespace Ralsatra.ApplicationFramework.Foundation.Events
{
    /// <summary>
    /// Event that is fired when authentication has been successfully completed.
    /// </summary>
    public class AuthenticationSuccessfulEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
