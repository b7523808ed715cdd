using System;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Handles an exception that occurred in the device controller layer, e.g. while a step executes.
    /// </summary>
    /// <param name="sender">The object in which the exception occurred.</param>
    /// <param name="exception">The exception.</param>
    public delegate void ExceptionOccurredOnDCLayerHandler(object sender, Exception exception);
}
