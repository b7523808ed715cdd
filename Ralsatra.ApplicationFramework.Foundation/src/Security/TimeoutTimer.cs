namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    using System;
    using System.Threading;

    using Ralsatra.ApplicationFramework.Foundation.Resources;

    /// <summary>
    /// Implementation of <see cref="ITimeoutTimer"/> for the QMU application
    /// </summary>
    public class TimeoutTimer : ITimeoutTimer, IDisposable
    {
        #region Fields

        /// <summary>
        /// The interval between time out checks
        /// </summary>
        private readonly TimeSpan dueTime;

        /// <summary>
        /// The total time which has already elapsed
        /// </summary>
        private TimeSpan elapsedTime;

        /// <summary>
        /// The timer instance
        /// </summary>
        private Timer timer;

        /// <summary>
        /// The timeout time limit
        /// </summary>
        private TimeSpan timeoutLimit;

        /// <summary>
        /// Indicating whether the Dispose method has already been called (due to Resharper)
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the timeout has been reached.
        /// </summary>
        public event EventHandler<EventArgs> Timeout;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeoutTimer"/> class.
        /// </summary>
        public TimeoutTimer()
        {
            this.dueTime = TimeSpan.FromSeconds(60);
        }

        /// <summary>
        /// Starts the timer.
        /// </summary>
        /// <param name="timeoutLimit">The time that must elapse before the timeout event is raised.</param>
        /// <exception cref="System.InvalidOperationException">If the timer has already been started</exception>
        public void Start(TimeSpan timeoutLimit)
        {
            // Start cannot be called twice. Stop must run first, because it clears the timer
            // reference.
            if(this.timer != null)
            {
                throw new InvalidOperationException(TechnicalMessages.TimeoutTimer_TimerAlreadyStartedException);
            }

            this.timeoutLimit = timeoutLimit;
            // The timer ticks every dueTime (60 s), starting dueTime after this call. Each tick
            // adds one interval to the elapsed time, so the timeout is detected to within one
            // interval of the limit.
            this.timer = new Timer(this.OnTimerInvterval, null, (int)this.dueTime.TotalMilliseconds, (int)this.dueTime.TotalMilliseconds);
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">If the timer has not been started</exception>
        public void Stop()
        {
            if(this.timer == null)
            {
                throw new InvalidOperationException(TechnicalMessages.TimeoutTimer_TimerNotStartedException);
            }

            this.timer.Dispose();
            this.timer = null;
            // Reset also clears the elapsed time, so a later Start counts from zero.
            this.Reset();
        }

        /// <summary>
        /// Resets the timer.
        /// </summary>
        public void Reset()
        {
            this.elapsedTime = TimeSpan.Zero;

            if(this.timer != null)
            {
                // This restarts the current interval, so partial time since the last tick is not
                // counted.
                this.timer.Change((int)this.dueTime.TotalMilliseconds, (int)this.dueTime.TotalMilliseconds);
            }
        }

        /// <summary>
        /// Called when the timer interval has elapsed.
        /// </summary>
        /// <param name="timerObject">The timer object.</param>
        private void OnTimerInvterval(object timerObject)
        {
            // Time is counted in whole intervals, not measured. A limit of 90 s therefore fires on
            // the second tick, at 120 s.
            this.elapsedTime += this.dueTime;

            // A zero limit disables the timeout. After the limit is reached, the event is raised
            // again on every later tick until Reset or Stop is called.
            if((this.timeoutLimit != TimeSpan.Zero) && (this.elapsedTime >= this.timeoutLimit))
            {
                // The delegate is copied to a local first, so an unsubscribe on another thread
                // between the null check and the call cannot cause a null dereference.
                var handler = this.Timeout;
                if(handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Determines whether the timer is running.
        /// </summary>
        /// <returns>
        /// True if the timer is running, false otherwise.
        /// </returns>
        public bool IsTimerRunning()
        {
            return this.timer != null;
        }

        #region IDisposable Implementation

        /// <summary>
        /// Releases all resource used by this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all referenced resource, either on Dispose() or on destructor call.
        /// </summary>
        /// <param name="disposing">True if invoked from Dispose(), False if from destructor.</param>
        private void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                // The finalizer path skips this block, because the timer may already have been
                // finalized.
                if (disposing && (this.timer != null))
                {
                    // managed resources
                    this.timer.Dispose();
                    this.timer = null;
                }

                this.isDisposed = true;
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="TimeoutTimer"/> class.
        /// </summary>
        ~TimeoutTimer()
        {
            this.Dispose(false);
        }

        #endregion Implementation of IDisposable
    }
}
