using System;
using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// Timer utility class for the session timeout.
    /// </summary>
    public interface ITimeoutTimer : IDisposable
    {
        /// <summary>
        /// Starts the timer.
        /// </summary>
        /// <param name="timeoutLimit">The timeout limit.</param>
        void Start(TimeSpan timeoutLimit);

        /// <summary>
        /// Stops the timer but will not continue when resumed by reset.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716", Justification = "AB: Stop is a suitable name for the method. There is no risk to mix it up with the keyword stop.")]
        void Stop();

        /// <summary>
        /// Resets the timer to give more room (restarting with the same limit).
        /// </summary>
        void Reset();

        /// <summary>
        /// If the timer is running
        /// </summary>
        /// <returns>true if the timer is running, false otherwise</returns>
        bool IsTimerRunning();

        /// <summary>
        /// Timer has timed out.
        /// </summary>
        event EventHandler<EventArgs> Timeout;
    }
}
