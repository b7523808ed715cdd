using System;
using Ralsatra.ApplicationFramework.Foundation.Resources;

namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    /// <summary>
    /// Base class of the arguments an asynchronous service completes with: the service's handle,
    /// and whether it failed or was cancelled.
    /// </summary>
    public class AsyncServiceCompletedArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncServiceCompletedArgs"/> class.
        /// </summary>
        /// <param name="error">The exception the work failed with, or null.</param>
        /// <param name="cancelled">Whether the work was cancelled.</param>
        /// <param name="handle">The handle of the service call.</param>
        public AsyncServiceCompletedArgs(Exception error, bool cancelled, ServiceHandle handle)
        {
            this.Error = error;
            this.Cancelled = cancelled;
            this.Handle = handle;
        }

        /// <summary>
        /// Gets the exception the work failed with, or null.
        /// </summary>
        public Exception Error { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the work was cancelled.
        /// </summary>
        public bool Cancelled { get; private set; }

        /// <summary>
        /// Gets the handle of the service call.
        /// </summary>
        public ServiceHandle Handle { get; private set; }

        /// <summary>
        /// Throws when the work was cancelled or failed, so a result is only read from completed work.
        /// </summary>
        protected void RaiseExceptionIfNecessary()
        {
            if (this.Error != null)
            {
                throw new InvalidOperationException(TechnicalMessages.AsyncServiceCompletedEventArgs_InvalidOperationDueToErrorException, this.Error);
            }

            if (this.Cancelled)
            {
                throw new InvalidOperationException(TechnicalMessages.AsyncServiceCompletedEventArgs_InvalidOperationDueToCancelException);
            }
        }
    }
}
