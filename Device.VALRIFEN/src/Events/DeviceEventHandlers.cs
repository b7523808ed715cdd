using System;
using Device.ApplicationInterface.Events;
using Device.VALRIFEN.ObjectModel;

namespace Device.VALRIFEN.Events
{
    /// <summary>
    /// Handles a change of the open state of the cycler connection.
    /// </summary>
    /// <param name="sender">The connection.</param>
    /// <param name="isOpen">True if the connection is now open.</param>
    public delegate void StateChangedEventHandler(object sender, bool isOpen);

    /// <summary>
    /// Handles a machine status that the connection has read from the cycler.
    /// </summary>
    /// <param name="sender">The connection.</param>
    /// <param name="machineStatus">The status read.</param>
    public delegate void MachineStatusEventHandler(object sender, IRotorGeneMachineStatus machineStatus);

    /// <summary>
    /// Handles the report that the device errors found before have gone.
    /// </summary>
    /// <param name="sender">The connection.</param>
    /// <param name="eventArgs">Empty event arguments.</param>
    public delegate void DeviceErrorsResolvedEventHandler(object sender, EventArgs eventArgs);

    /// <summary>
    /// Handles the end of a run.
    /// </summary>
    /// <param name="sender">The cycling engine.</param>
    /// <param name="runFinishedType">How the run ended.</param>
    public delegate void RunFinishedEventHandler(object sender, RunFinishedType runFinishedType);

    /// <summary>
    /// Handles a device error.
    /// </summary>
    /// <param name="sender">The object that found the error.</param>
    /// <param name="errorId">The error.</param>
    /// <param name="errorSeverity">Its severity.</param>
    public delegate void DeviceErrorOccurrenceEventHandler(object sender, ErrorId errorId, ErrorSeverity errorSeverity);

    /// <summary>
    /// Handles the recovery from a device error.
    /// </summary>
    /// <param name="sender">The object that saw the recovery.</param>
    /// <param name="errorId">The error that is recovered.</param>
    /// <param name="errorSeverity">The severity now.</param>
    public delegate void DeviceErrorRecoveryHandler(object sender, ErrorId errorId, ErrorSeverity errorSeverity);

    /// <summary>
    /// Handles an exception in the driver that ends the run, equivalent to a device error.
    /// </summary>
    /// <param name="sender">The object that caught the exception.</param>
    /// <param name="exception">The exception.</param>
    public delegate void DeviceControllerExceptionHandler(object sender, Exception exception);
}
