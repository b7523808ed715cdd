using System;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Arguments of the event raised when the rest of a run phase has been skipped.
    /// </summary>
    public class StepSkippedEventArgs : EventArgs
    {
    }
}
