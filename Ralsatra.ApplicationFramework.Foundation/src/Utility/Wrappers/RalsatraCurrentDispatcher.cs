using System;
using System.Threading;
using System.Windows.Threading;

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers
{
    /// <summary>
    /// Wrapper class around the System.Windows.Threading.Dispatcher.Current.
    /// </summary>
    public class RalsatraCurrentDispatcher : IDispatcher
    {
        /// <summary>
        /// Every member forwards to this instance, so code that depends on IDispatcher can be given
        /// a substitute.
        /// </summary>
        private readonly Dispatcher innerDispatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraCurrentDispatcher"/> class.
        /// </summary>
        /// <param name="currentDispatcher">The Current Dispatcher.</param>
        public RalsatraCurrentDispatcher(Dispatcher currentDispatcher)
        {
            // Not checked for null; a null argument only fails on the first member access.
            this.innerDispatcher = currentDispatcher;
        }

        /// <summary>
        /// Gets the thread.
        /// </summary>
        /// <value>The thread.</value>
        public Thread Thread
        {
            // The thread that owns the wrapped dispatcher; compare with Thread.CurrentThread to
            // decide whether to invoke or call directly.
            get { return this.innerDispatcher.Thread; }
        }

        /// <summary>
        /// Gets a value indicating whether [has shutdown started].
        /// </summary>
        /// <value>
        /// <c>true</c> if [has shutdown started]; otherwise, <c>false</c>.
        /// </value>
        public bool HasShutdownStarted
        {
            // Once shutdown has started, work queued with BeginInvoke may never run.
            get { return this.innerDispatcher.HasShutdownStarted; }
        }

        /// <summary>
        /// Gets a value indicating whether [has shutdown finished].
        /// </summary>
        /// <value>
        /// <c>true</c> if [has shutdown finished]; otherwise, <c>false</c>.
        /// </value>
        public bool HasShutdownFinished
        {
            // After shutdown has finished, the dispatcher processes no further operations.
            get { return this.innerDispatcher.HasShutdownFinished; }
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments at the specified 
        /// priority on the thread that the System.Windows.Threading.Dispatcher is associated 
        /// with.
        /// </summary>
        /// <param name="priority">The priority, relative to the priorities of other operations in the 
        /// System.Windows.Threading.Dispatcher, at which to execute the delegate.</param>
        /// <param name="method">The delegate to invoke through the dispatcher.</param>
        /// <returns>
        /// The return value of the delegate invocation.
        /// </returns>
        public object Invoke(DispatcherPriority priority, Delegate method)
        {
            // Blocks the caller until the delegate has run on the dispatcher thread; calling this
            // from a thread the dispatcher thread waits on causes a deadlock.
            return this.innerDispatcher.Invoke(priority, method);
        }
        
        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments on the 
        /// thread that the System.Windows.Threading.Dispatcher is associated with.
        /// </summary>
        /// <param name="method">A delegate to a method that takes parameters specified in args, 
        /// which is pushed onto the System.Windows.Threading.Dispatcher event queue.</param>
        /// <param name="args">An array of objects to pass as arguments to the given method. Can 
        /// be null.</param>
        /// <returns>The return value from the delegate being invoked, or null if the delegate 
        /// has no return value.</returns>
        public object Invoke(Delegate method, params object[] args)
        {
            // Uses the overload taking an args array with no priority, so the wrapped dispatcher
            // supplies its default priority.
            return this.innerDispatcher.Invoke(method, args);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments, 
        /// on the thread that the System.Windows.Threading.Dispatcher was created on.
        /// </summary>
        /// <param name="method">A delegate to a method that takes parameters specified 
        /// in args.</param>
        /// <param name="args">An array of objects to pass as arguments to the given method.</param>
        /// <returns>A System.Windows.Threading.DispatcherOperation object that represents 
        /// the result of the BeginInvoke operation. Until the operation begins, the value of 
        /// the System.Windows.Threading.DispatcherOperation.Status property is System.Windows.Threading.DispatcherOperationStatus.Pending.
        /// </returns>
        public DispatcherOperation BeginInvoke(Delegate method, params object[] args)
        {
            // Returns immediately; exceptions thrown by the delegate surface on the dispatcher
            // thread, not at the caller.
            return this.innerDispatcher.BeginInvoke(method, args);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments, 
        /// at the specified priority, on the thread the Dispatcher is associated with.
        /// </summary>
        /// <param name="priority">The priority, relative to the other priorities in the 
        /// Dispatcher, at which to execute the specified delegate.</param>
        /// <param name="method">A delegate to a method that takes parameters specified 
        /// in args.</param>
        /// <param name="args">An array of objects to pass as arguments to the given method.</param>
        /// <returns>A System.Windows.Threading.DispatcherOperation object that represents 
        /// the result of the BeginInvoke operation. Until the operation begins, the value of 
        /// the System.Windows.Threading.DispatcherOperation.Status property is System.Windows.Threading.DispatcherOperationStatus.Pending.
        /// </returns>
        public DispatcherOperation BeginInvoke(DispatcherPriority priority, Delegate method, params object[] args)
        {
            // Arguments are reordered here: the wrapped call takes the method first and the
            // priority second, the reverse of this wrapper's signature.
            return this.innerDispatcher.BeginInvoke(method, priority, args);
        }

        /// <summary>
        /// Pushes a System.Windows.Threading.DispatcherFrame into the dispatcher.
        /// </summary>
        /// <param name="dispatcherFrame">The frame to push into the dispatcher.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Security",
            "CA2122",
            Justification = "OL: These calls are safe and required to deal with modal dialog behavior.")]
        public void PushFrame(DispatcherFrame dispatcherFrame)
        {
            // Static call on the dispatcher of the current thread, not on innerDispatcher; it
            // blocks in a nested message loop until the frame's Continue is false.
            Dispatcher.PushFrame(dispatcherFrame);
        }
    }
}
