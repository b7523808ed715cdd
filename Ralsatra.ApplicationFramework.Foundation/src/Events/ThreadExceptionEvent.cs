using System;

namespace Ralsatra.ApplicationFramework.Foundation.Events
{
    /// <summary>
    /// Thread Exception Event that will be triggered when any unknown/unhandled error occures
    /// </summary>
    public class ThreadExceptionEvent : EventAggregatorEventBase<Exception>
    {
    }
}
