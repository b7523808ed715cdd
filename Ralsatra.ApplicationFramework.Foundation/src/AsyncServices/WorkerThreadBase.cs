using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
  /// <summary>
  /// Base class for all worker threads which can perform long running tasks asynchronously.
  /// </summary>
  /// <typeparam name="TCompletedEvent">Event type which is published after completion of the
  /// long running task.</typeparam>
  /// <typeparam name="TCompletedEventArgs">Type of the argument published with the completed event (output).</typeparam>
  /// <typeparam name="TProgressEvent">Event type which is published to report progress.</typeparam>
  /// <typeparam name="TProgressEventArgs">Type of the argument published with the progress event (output).</typeparam>
  /// <seealso cref="IWorkerThread" />
  [SuppressMessage("Microsoft.Design", "CA1005", Justification="JD: All type parameters are required to create synchronized event and event argument pairs.")]
  public abstract partial class WorkerThreadBase<TCompletedEvent, TCompletedEventArgs, TProgressEvent, TProgressEventArgs> :
    IWorkerThread, IDisposable
    where TCompletedEvent : AsyncServiceCompletedEvent<TCompletedEventArgs>
    where TCompletedEventArgs : AsyncServiceCompletedArgs
    where TProgressEvent : AsyncServiceProgressEvent<TProgressEventArgs>
    where TProgressEventArgs : AsyncServiceProgressArgs
  {
    #region Fields

    /// <summary>
    /// The thread is created once in the constructor, so Start may be called only once per
    /// instance; a second call throws from Thread.Start.
    /// </summary>
    private readonly Thread m_Thread;
    private readonly string m_Name;
    private readonly ServiceHandle m_Handle;

    // Shared Resources
    private readonly Semaphore m_Semaphore;
    private readonly IEventAggregator m_EventAggregator;
    private readonly IDispatcher m_Dispatcher;
    private readonly IRalsatraLoggerFacade m_Logger;

    /// <summary>
    /// Written by Stop and read by ShouldStop, both under the semaphore, so the flag change is seen
    /// across threads.
    /// </summary>
    private bool m_IsStopping;
    /// <summary>
    /// Guards Dispose so that the semaphore is closed at most once, even when Dispose is called
    /// repeatedly.
    /// </summary>
    private bool m_IsDisposed;
    #endregion

    #region Abstract Methods

    /// <summary>
    /// Performs a piece of work which is usually contained in an infinite loop. 
    /// Replace the infinite loop with polling calls to <see cref="ShouldStop"/>.
    /// </summary>
    /// <param name="data">Input data type provided on Start.</param>
    public abstract void DoWork(object data);

    #endregion
    #region Construction and Finalization
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="name">The name of the worker thread. It will be shown for debugging purposes and in the performance report.</param>
    /// <param name="handle">A unique handle identifying  the worker thread publish an event.</param>
    /// <param name="eventAggregator">The event aggregator instance.</param>
    /// <param name="dispatcher">The dispatcher instance to perform marshalling on the main/UI thread.</param>
    protected WorkerThreadBase(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher) :
      this(name, handle, eventAggregator, dispatcher, null)
    {
    }
	
	/// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="name">The name of the worker thread. It will be shown for debugging purposes and in the performance report.</param>
    /// <param name="handle">A unique handle identifying  the worker thread publish an event.</param>
    /// <param name="eventAggregator">The event aggregator instance.</param>
    /// <param name="dispatcher">The dispatcher instance to perform marshalling on the main/UI thread.</param>
    /// <param name="logger">The logger instance.</param>
    protected WorkerThreadBase(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, IRalsatraLoggerFacade logger)
    {
      m_Name = name;
      m_Handle = handle;
      m_EventAggregator = eventAggregator;
      m_Dispatcher = dispatcher;
      m_Logger = logger;

      // A semaphore with one slot acts as a mutual-exclusion lock around the stop flag.
      m_Semaphore = new Semaphore(1, 1);

      // Lowest priority keeps the background work from taking CPU time away from the UI thread.
      m_Thread = new Thread(DoWorkInternal)
      {
        Name = m_Name,
        Priority = ThreadPriority.Lowest
      };
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="name">The name of the worker thread. It will be shown for debugging purposes and in the performance report.</param>
    /// <param name="handle">A unique handle identifying  the worker thread publish an event.</param>
    /// <param name="eventAggregator">The event aggregator instance.</param>
    /// <param name="dispatcher">The dispatcher instance to perform marshalling on the main/UI thread.</param>
    /// <param name="logger">The logger instance.</param>
    /// <param name="state">The apartment state of the thread.</param>
    protected WorkerThreadBase(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, IRalsatraLoggerFacade logger, ApartmentState state)
    {
      m_Name = name;
      m_Handle = handle;
      m_EventAggregator = eventAggregator;
      m_Dispatcher = dispatcher;
      m_Logger = logger;

      m_Semaphore = new Semaphore(1, 1);

      m_Thread = new Thread(DoWorkInternal)
      {
        Name = m_Name,
        Priority = ThreadPriority.Lowest
      };

      // The apartment state has to be set before the thread starts; Thread.SetApartmentState
      // throws after Start.
      m_Thread.SetApartmentState(state);
    }
    
    /// <summary>
    /// Gets the event aggregator instance.
    /// </summary>
    /// <value>The event aggregator instance.</value>
    protected IEventAggregator EventAggregator
    {
      get { return m_EventAggregator; }
    }

    /// <summary>
    /// Gets the unique identifier of the worker thread.
    /// </summary>
    /// <value>The unique handle.</value>
    protected ServiceHandle Handle
    {
      get { return m_Handle; }
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);

      // Suppressing finalization after an explicit dispose keeps the finalizer from running
      // Dispose(false) later.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected virtual void Dispose(bool disposing)
    {
      if (!m_IsDisposed)
      {
        if (disposing)
        {
          // The semaphore is closed only on explicit disposal; the finalizer path leaves managed
          // objects alone because they may already be finalized. Stop or ShouldStop called after
          // disposal will fail on the closed handle.
          if (m_Semaphore != null)
            m_Semaphore.Close();
        }

        m_IsDisposed = true;
      }
    }

    /// <summary>
    /// Releases unmanaged resources and performs other cleanup operations before the
    /// <see cref="WorkerThreadBase{TCompletedEvent,TCompletedEventArgs,TProgressEvent,TProgressEventArgs}"/> is reclaimed by garbage collection.
    /// </summary>
    ~WorkerThreadBase()
    {
      Dispose(false);
    }
    #endregion
    #region Logging

    /// <summary>
    /// Writes a log message directly to the logger.
    /// </summary>
    /// <param name="level">Log level of the message.</param>
    /// <param name="category">The category of the event.</param>
    /// <param name="messageWrapper">The message wrapper.</param>
    protected void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
    {
      // With no logger supplied, messages are dropped silently; the dispatcher is then never used
      // for logging.
      if (m_Logger != null)
      {
        LogEvent logEventMethod = new LogEvent(DoLog);
        // The write is queued onto the main thread with BeginInvoke and is not awaited, so the
        // worker keeps running and the message is logged later in dispatcher order.
        m_Dispatcher.BeginInvoke(logEventMethod, new object[] { level, category, messageWrapper });
      }
    }

    private void DoLog(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
    {
      m_Logger.Log(level, category, messageWrapper);
    }
    #endregion
    #region Internal Work

    [SuppressMessage("Microsoft.Design", "CA1031", Justification = "The unspecific catch block works as a global handler which wraps an exception into the exception event.")]
    private void DoWorkInternal(object data)
    {
      try
      {
        // DoWork runs on the background thread. Any exception thrown here, including the
        // InvalidOperationException from CheckStop, is turned into a completed event instead of
        // ending the process.
        DoWork(data);
      }
      catch (System.Exception ex)
      {
        // Only failures publish a completed event here; on normal completion DoWork itself must
        // call SendCompletedEvent.
        SendCompletedEvent(CreateExceptionArguments(ex));
      }
    }
    #endregion
    #region Event Handling

    /// <summary>
    /// Sends the completed event.
    /// </summary>
    /// <param name="args">The args.</param>
    protected void SendCompletedEvent(TCompletedEventArgs args)
    {
      // Publishing happens on the worker thread; which thread subscribers run on depends on how
      // they subscribed.
      EventAggregator.GetEvent<TCompletedEvent>().Publish(args);
    }

    /// <summary>
    /// Sends the progress.
    /// </summary>
    /// <param name="args">The args.</param>
    protected void SendProgressEvent(TProgressEventArgs args)
    {
      EventAggregator.GetEvent<TProgressEvent>().Publish(args);
    }

    /// <summary>
    /// Creates an instance of completion or progress argument which is initialized in order to indicate an exception.
    /// </summary>
    /// <param name="ex">The thrown exception.</param>
    /// <returns>Instance of completion event arguments</returns>
    protected abstract TCompletedEventArgs CreateExceptionArguments(System.Exception ex);

    #endregion
    #region Start / Stop
    /// <summary>
    /// Starts the internal worker thread.
    /// </summary>
    public virtual void Start()
    {
      m_Thread.Start();
    }

    /// <summary>
    /// Waits until the internal thread has stopped.
    /// </summary>
    public virtual void Join()
    {
      m_Thread.Join();
    }

    /// <summary>
    /// Starts the internal worker thread with an input data type.
    /// </summary>
    /// <param name="data">The data provided to <see cref="DoWork"/>.</param>
    public virtual void Start(object data)
    {
      m_Thread.Start(data);
    }

    /// <summary>
    /// Signals the internal worker thread to exit as soon as possible.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1716", Justification = "It is not a keyword in C#, only in VB (see MSDN).")]
    public virtual void Stop()
    {
      // Stop only sets the flag and returns; it does not wait for the thread, so call Join to wait
      // for the worker to exit.
      m_Semaphore.WaitOne();

      try
      {
        m_IsStopping = true;
      }
      finally
      {
        m_Semaphore.Release();
      }
    }
    #endregion
    #region Control Methods

    /// <summary>
    /// Determines whether the worker thread should stop.
    /// </summary>
    /// <returns>
    /// 	<c>true</c> if this instance should stop; otherwise, <c>false</c>.
    /// </returns>
    protected bool ShouldStop()
    {
      // The lock is held only long enough to read the flag, so polling from DoWork does not block
      // Stop for long.
      m_Semaphore.WaitOne();

      try
      {
        return m_IsStopping;
      }
      finally
      {
        m_Semaphore.Release();
      }
    }

    /// <summary>
    /// Checks if the async thread should stop and throws an exception if stopping.
    /// </summary>
    protected void CheckStop()
    {
      // Throwing ends DoWork without any extra unwinding code, and DoWorkInternal reports the stop
      // as an exception completion built by CreateExceptionArguments.
      if (ShouldStop())
        throw new System.InvalidOperationException();
    }
    #endregion
  }
}
