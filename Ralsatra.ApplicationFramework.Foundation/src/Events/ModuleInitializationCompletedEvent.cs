namespace Ralsatra.ApplicationFramework.Foundation.Events
{
    /// <summary>
    /// ModuleInitializationCompleted Event that helps to notify all the modules that the initialization has been finished
    /// </summary>
    public class ModuleInitializationCompletedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
