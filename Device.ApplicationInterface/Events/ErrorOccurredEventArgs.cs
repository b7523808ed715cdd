using System;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Arguments of the event raised when an error occurs in the device controller or it recovers from one.
    /// </summary>
    public class ErrorOccurredEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorOccurredEventArgs"/> class.
        /// </summary>
        /// <param name="errorId">The id of the error.</param>
        /// <param name="errorSeverity">The severity of the error.</param>
        /// <param name="deviceControllerException">The exception behind the error; null if there is none.</param>
        public ErrorOccurredEventArgs(ErrorId errorId, ErrorSeverity errorSeverity, Exception deviceControllerException)
        {
            this.ErrorId = errorId;
            this.ErrorSeverity = errorSeverity;
            this.DeviceControllerException = deviceControllerException;
        }

        /// <summary>
        /// Gets the id of the error.
        /// </summary>
        public ErrorId ErrorId { get; private set; }

        /// <summary>
        /// Gets the severity of the error.
        /// </summary>
        public ErrorSeverity ErrorSeverity { get; private set; }

        /// <summary>
        /// Gets the exception behind the error; null if there is none.
        /// </summary>
        public Exception DeviceControllerException { get; private set; }
    }
}
