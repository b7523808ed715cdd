namespace Ralsatra.ApplicationFramework.Presentation.Undo
{
    using Foundation.Events;

    /// <summary>
    /// Represents the event that is raised when the state of the <see cref="IUndoManager" /> is changed.
    /// </summary>
    public class UndoStateChangedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }
}
