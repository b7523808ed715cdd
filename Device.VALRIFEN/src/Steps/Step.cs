#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Device.ApplicationInterface.ExpectedInterfaces;
using Device.ApplicationInterface.Events;
using Device.Infrastructure.Interfaces;
using Device.Infrastructure.Utility;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.Resources;

namespace Device.VALRIFEN.Steps
{
    /// <summary>
    /// Parent class for all Cycling steps.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", Justification = "Not feasible")]
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "MR: This behaviour has been verified.")]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Step", Justification = "MR: This behaviour has been verified.")]
    public abstract class Step
    {
        #region Constants

        /// <summary>
        /// The default execution timeout.
        /// </summary>
        private const int DefaultExecutionTimeoutInInt = 180000;

        #endregion

        #region Fields

        /// <summary>
        /// Helper field.
        /// </summary>
        private bool _isStarted;

        /// <summary>
        /// Helper field.
        /// </summary>
        private bool _isSkipped;

        /// <summary>
        /// Helper field.
        /// </summary>
        private bool _isErrorOccured;

        /// <summary>
        /// Helper field.
        /// </summary>
        private bool _isComplete;

        /// <summary>
        /// Helper field.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Helper field.
        /// </summary>
        private ICyclerCommand _currentCommand;

        /// <summary>
        /// Helper field.
        /// </summary>
        private TimeSpan _totalDuration;

        /// <summary>
        /// Helper field.
        /// </summary>
        private TimeSpan _duration;

        /// <summary>
        /// Helper field.
        /// </summary>
        private DateTime _timeStarted;

        /// <summary>
        /// Helper field.
        /// </summary>
        private DateTime _timeStopped;

        /// <summary>
        /// Primary status code.
        /// </summary>
        private ushort _primaryStatus;

        /// <summary>
        /// Secondary status.
        /// </summary>
        private ushort _secondaryStatus;

        /// <summary>
        /// Reference to Cycler logger.
        /// </summary>
        [NonSerialized]
        private IDeviceLogger _logger;

        #endregion

        #region Constructor

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        protected Step()
        {
            // Durations start at zero so that Complete can add each run's Duration onto
            // TotalDuration.
            this.TotalDuration = TimeSpan.Zero;
            this.Duration = TimeSpan.Zero;
            this.TimeStarted = DateTime.MinValue;
            this.TimeStopped = DateTime.MinValue;
            this._isStarted = false;
            // A source is created up front so WaitForStepCompletion finds a non-null token unless
            // a caller replaces it with null.
            this.RunExecutionCancellationTokenSource = new CancellationTokenSource();
        }

        #endregion

        #region ISerializable methods

        /// <summary>
        /// Helper property.
        /// </summary>
        private bool _generated;

        /// <summary>
        /// Flag used to skip assign observable properties while deserializing from XML.
        /// </summary>
        public virtual bool Generated
        {
            get { return this._generated; }
            set { this._generated = value; }
        }

        #endregion ISerializable methods

        #region Public Properties

        /// <summary>
        /// Helper property.
        /// </summary>
        public virtual int DefaultExecutionTimeout => DefaultExecutionTimeoutInInt;

        /// <summary>
        /// Reference to Cycler logger.
        /// </summary>
        [XmlIgnore]
        public IDeviceLogger Logger
        {
            get { return this._logger; }
            set { this._logger = value; }
        }

        /// <summary>
        /// Property exposing private field.
        /// </summary>
        [XmlIgnore]
        private ICyclerCommand CurrentCommand
        {
            get { return this._currentCommand; }
            set { this._currentCommand = value; }
        }

        /// <summary>
        /// Property exposing private field.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return this._totalDuration; }
            protected set { this._totalDuration = value; }
        }

        /// <summary>
        /// Property exposing private field.
        /// </summary>
        public TimeSpan Duration
        {
            get { return this._duration; }
            protected set { this._duration = value; }
        }

        /// <summary>
        /// Property exposing private field.
        /// </summary>
        public DateTime TimeStarted
        {
            get { return this._timeStarted; }
            protected set { this._timeStarted = value; }
        }

        /// <summary>
        /// Property exposing private field.
        /// </summary>
        public DateTime TimeStopped
        {
            get { return this._timeStopped; }
            protected set { this._timeStopped = value; }
        }

        /// <summary>
        /// Indicates if experiment have been started.
        /// </summary>
        public bool IsStarted
        {
            get
            {
                return this._isStarted;
            }

            protected set
            {
                this._isStarted = value;
                // Any assignment restamps TimeStarted, including setting false, so Duration in
                // Complete runs from the last assignment.
                this.TimeStarted = DateTime.Now;
            }
        }

        /// <summary>
        /// Indicates if experiment is finished (including skipped steps).
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "StepComplete", Justification = "Not feasible")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "IsCompleted", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Device.Infrastructure.Utility.LoggingExtension.Log(Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger,System.String,System.String)", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        public bool IsCompleted
        {
            get { return this._isComplete; }
            protected set
            {
                // The flag is set before logging, and every assignment is logged as a completion
                // even when the value is false.
                this._isComplete = value;
                var stepCompleteMessage = "MessageStepCompleted";
                LoggingExtension.Log(this.Logger, Messages.DeviceLogger_Info, stepCompleteMessage);                
            }
        }

        /// <summary>
        /// Signals that the step may finish.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "MR: This behaviour has been verified.")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "RV: Set protected for child classes access.")]
        protected readonly ManualResetEvent StepCompletionLock = new ManualResetEvent(false);

        /// <summary>
        /// Indicates if any communication was lost or error been occurred.
        /// </summary>
        public bool ErrorOccurred
        {
            get
            {
                return this._isErrorOccured;
            }

            set
            {
                this._isErrorOccured = value;
                // An error releases a waiter blocked on StepCompletionLock. Clearing the flag does
                // not reset the event.
                if (this._isErrorOccured)
                {
                    this.StepCompletionLock.Set();
                }
            }
        }

        /// <summary>
        /// Indicates if step is skipped. Override when derived step support skipping.
        /// </summary>
        public virtual bool IsSkipped
        {
            get
            {
                return this._isSkipped;
            }

            protected set
            {
                this._isSkipped = value;

                // Skipping releases the completion wait the same way an error does. Setting false
                // does not reset the event.
                if (this._isSkipped)
                {
                    this.StepCompletionLock.Set();
                }
            }
        }

        /// <summary>
        /// Primary status code.
        /// </summary>
        public ushort PrimaryStatus
        {
            get { return this._primaryStatus; }
            set { this._primaryStatus = value; }
        }

        /// <summary>
        /// Secondary status code.
        /// </summary>
        public ushort SecondaryStatus
        {
            get { return this._secondaryStatus; }
            set { this._secondaryStatus = value; }
        }

        /// <summary>
        /// Flag indicating there are commands queued for execution.
        /// </summary>
        public bool HasPendingCommands
        {
            // Reflects the queue at the moment of reading; another thread may enqueue or dequeue
            // right after.
            get { return !this.CommandsQueue.IsEmpty(); }
        }

        /// <summary>
        /// Event to be called when fluorescent data is acquired from the machine.
        /// </summary>
        private EventHandler<FluorescenceDataAcquiredEventArgs> _fluorescenceDataAcquired;

        /// <summary>
        /// Event to be called when fluorescent data is acquired from the machine.
        /// </summary>
        public EventHandler<FluorescenceDataAcquiredEventArgs> FluorescenceDataAcquired
        {
            get
            {
                return this._fluorescenceDataAcquired;
            }
            set
            {
                this._fluorescenceDataAcquired = value;
            }
        }

        /// <summary>
        /// Event to be called when the autogain changes.
        /// </summary>
        private EventHandler<AutogainChangedEventArgs> _autogainChanged;

        /// <summary>
        /// Event to be called when the autogain changes.
        /// </summary>        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Autogain", Justification = "Autogain is spelled correctly.")]
        public EventHandler<AutogainChangedEventArgs> AutogainChanged
        {
            get
            {
                return this._autogainChanged;
            }
            set
            {
                this._autogainChanged = value;
            }
        }

        /// <summary>
        /// Event to be called when step execution failed.
        /// </summary>
        private ExceptionOccurredOnDCLayerHandler _stepExecutionExceptionEvent;

        /// <summary>
        /// Event to be called when step execution failed.
        /// </summary>        
        public ExceptionOccurredOnDCLayerHandler StepExecutionExceptionEvent
        {
            get
            {
                return this._stepExecutionExceptionEvent;
            }

            set
            {
                this._stepExecutionExceptionEvent = value;
            }
        }

        /// <summary>
        /// Flag indicating if step completed because of completion timeout.
        /// </summary>
        private bool _isStepCompletionLockTimeOut;

        /// <summary>
        /// Flag indicating if step completed because of completion timeout.
        /// </summary>
        public bool StepCompletionTimeoutReached
        {
            get
            {
                return this._isStepCompletionLockTimeOut;
            }

            set
            {
                this._isStepCompletionLockTimeOut = value;
            }
        }

        #endregion Public Properties

        #region Public methods

        /// <summary>
        /// Starts execution of step.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Debug(System.String)", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        public virtual void Start()
        {
            if (this.Logger != null)
            {
                this.Logger.Debug("Start()");
            }

            // Setting IsStarted also records TimeStarted, which Complete uses to compute Duration.
            this.IsStarted = true;
        }

        /// <summary>
        /// Mark step as skipped.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Debug(System.String)", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        public virtual void Skip()
        {
            if (this.Logger != null)
            {
                this.Logger.Debug("Skip()");
            }

            this.IsSkipped = true;
        }

        /// <summary>
        /// Indicates if step is ready to signal LockOutEvent.
        /// </summary>
        /// <returns>True if step is ready to complete, False otherwise.</returns>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "IsReadyToComplete", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Debug(System.String)", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        protected virtual bool IsReadyToComplete()
        {
            if (this.Logger != null)
            {
                this.Logger.Debug("IsReadyToComplete()");
            }

            // The base step is always ready. Derived steps override this to hold completion until
            // their own condition is met.
            return true;
        }

        /// <summary>
        /// Cancellation token source to be used by RunExperiment to cancel this step.
        /// </summary>
        /// <returns>Property to be used by RunExperiment to cancel this step.</returns>
        public virtual CancellationTokenSource RunExecutionCancellationTokenSource
        {
            get { return this._cancellationTokenSource; }
            set { this._cancellationTokenSource = value; }
        }

        /// <summary>
        /// Finalizes the step.
        /// </summary>
        protected abstract void FinalizeStep();

        /// <summary>
        /// Complete step.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Debug(System.String)", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "IsCompleted", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        public virtual void Complete()
        {
            // IsCompleted is set before the timing block, so the log lines below always report
            // true.
            this.IsCompleted = true;

            // Timing is only taken for started steps; a step completed without Start keeps its
            // previous Duration and TotalDuration.
            if (this.IsStarted)
            {
                if (this is HoldStep)
                {
                    if (this.Logger != null)
                    {
                        this.Logger.Debug("Hold Step Complete: " + DateTime.Now + ". StepComplete: " + this.IsCompleted);
                    }
                }
                else
                {
                    if (this.Logger != null)
                    {
                        this.Logger.Debug("Step Complete: " + DateTime.Now + ". StepComplete: " + this.IsCompleted);
                    }
                }

                this.TimeStopped = DateTime.Now;
                this.Duration = this.TimeStopped - this.TimeStarted;
                // TotalDuration accumulates across repeated runs of the same instance, while
                // Duration holds only the last run.
                this.TotalDuration += this.Duration;
            }

            // FinalizeStep runs whether or not the step was started, so overrides must cope with a
            // step that never ran.
            this.FinalizeStep();
        }

        /// <summary>
        /// Dequeue command and run it.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Debug(System.String)", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "CurrentCommand", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        public virtual ICyclerCommand Dequeue()
        {
            // A skipped step hands out nothing and leaves its queued commands where they are.
            if (!this.IsSkipped)
            {
                if (this.CommandsQueue.TryDequeue(out ICyclerCommand cmd))
                {
                    this.CurrentCommand = cmd;

                    // A skip that lands between the check above and the dequeue is cleared here
                    // and the next command is fetched. The command just taken is replaced and
                    // never returned.
                    if (this.IsSkipped)
                    {
                        // If skip signal sent after TryDequeue and before IsSkipped
                        this.IsSkipped = false;
                        // Recursion goes one level per skip raised in that window; an empty queue
                        // ends it with null.
                        return this.Dequeue();
                    }
                }
                else
                {
                    // No more commands in queue
                    this.CurrentCommand = null;
                }
            }
            else
            {
                // Clearing CurrentCommand keeps a skipped step from reporting its last command as
                // current.
                this.CurrentCommand = null;
            }

            return this.CurrentCommand;
        }

        /// <summary>
        /// Read-only property access to the command queue
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "MR: This behaviour has been verified.")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "RV: Set protected for child classes access.")]
        protected readonly ThreadSafeQueue<ICyclerCommand> CommandsQueue = new ThreadSafeQueue<ICyclerCommand>();

        /// <summary>
        /// Helper method.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "RV: All other exceptions are handled the same way.")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "WaitOne", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Error(System.String)", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "WaitForStepCompletion", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        public virtual void WaitForStepCompletion()
        {
            try
            {
                // The completion event is polled every 100 ms so that readiness and cancellation
                // are re-checked between waits.
                var milliSecondsTimeout = 100;

                // The loop ends when the event is signalled, the token source is null, or
                // cancellation is requested. Short-circuiting means the token is not checked once
                // the event is set.
                while (!this.StepCompletionLock.WaitOne(milliSecondsTimeout) &&
                    this.RunExecutionCancellationTokenSource != null &&
                    !this.RunExecutionCancellationTokenSource.IsCancellationRequested)
                {
                    // Setting the event here makes the next WaitOne return true and end the loop.
                    if (this.IsReadyToComplete())
                    {
                        this.StepCompletionLock.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the wait or the readiness check is logged and swallowed, and
                // the method goes on to the completion check below.
                Logger.Error("Error during waiting in Steps: " + ex.StackTrace);
            }

            // Readiness is checked again because the loop can also end through cancellation or
            // skip; a step not ready at that point is not completed.
            if (this.IsReadyToComplete())
            {
                this.Complete();
                // Handlers are cleared only after Complete, so anything raised while completing
                // still reaches subscribers.
                this.FluorescenceDataAcquired = null;

                // Unsubscribe event handlers so that repeated restarts do not invoke stale handlers
                this.StepExecutionExceptionEvent = null;
                this.AutogainChanged = null;
            }
        }
        #endregion Public methods
    }
}
