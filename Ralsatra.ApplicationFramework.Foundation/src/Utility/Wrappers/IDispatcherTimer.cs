using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Threading;

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers
{
    /// <summary>
    /// Wrapper for the dotnet <see cref="DispatcherTimer"/>.
    /// </summary>
    public interface IDispatcherTimer
    {
        /// <summary>
        /// Occurs after the specified <see cref="Interval"/> of this DispatcherTimer elapses.
        /// </summary>
        event EventHandler Tick;

        /// <summary>
        /// Starts the timer.
        /// </summary>
        void Start();
        
        /// <summary>
        /// Stops the timer.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716", Justification = "AB: Stop is the name in the original DispatcherTimer. Hence, it should be the name in the wrapper, too.")]
        void Stop();

        /// <summary>
        /// Gets or sets the amount of time between timer.
        /// </summary>
        /// <returns>
        /// A value that represents the amount of time between timer intervals;
        /// this value must be nonnegative. If the timer currently is enabled,
        /// and a shorter Interval has been set, the timer's ticks are immediately
        /// accelerated to match the timer's new interval. The timer setting
        /// resolution depends on the system or interface. A value of zero is
        /// fired as often as possible and an error will be raised.
        /// </returns>
        TimeSpan Interval { get; set; }

        /// <summary>
        /// Gets or sets the priority for timer operations.
        /// </summary>
        /// <returns>
        /// A <see cref="DispatcherPriority"/>. The default is ApplicationIdle,
        /// which indicates timesharing that is sensitive to the user input
        /// when this timer competes with other operations running on the dispatcher.
        /// </returns>
        DispatcherPriority DispatcherPriority { get; set; }
    }
}
