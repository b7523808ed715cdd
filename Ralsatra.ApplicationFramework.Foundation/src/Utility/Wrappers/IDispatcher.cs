using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows.Threading;

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers
{
    /// <summary>
    /// Sepcifies the abstract base for a dispatcher wrapper. 
    /// </summary>
    public interface IDispatcher
    {
        #region Public Instance Properties

        /// <summary>
        /// Determine if this instance's Dispatcher is in the process of shutting
        /// down.
        /// </summary>
        /// <returns>
        /// true if the HasShutdownStarted flagged is set; otherwise, false.
        /// </returns>
        bool HasShutdownStarted { get; }

        /// <summary>
        /// Determine if this instance's dispatcher is already shutdown. 
        /// </summary>
        /// <returns>
        /// true if the HasShutdownFinished flag is set; otherwise, false.
        /// </returns>
        bool HasShutdownFinished { get; }

		/// <summary>
		/// The Thread on which this dispatcher is bound to (running).
		/// </summary>
		/// <returns>
		/// The thread on which the dispatcher is bound to (running).
		/// </returns>
    	Thread Thread { get; }

		#endregion

		#region Public Instance Methods

		/// <summary>
		/// Invokes a delegate synchronously with the specified parameters.
		/// The synchronous operation processes the delegate with the specified DispatcherPriority.
		/// Because it is synchronous, this thread waits until the delegate returns.
		/// </summary>
		/// <param name="priority"> 
		/// The priority that determines in what order the specified callback is invoked with
		/// relation to other pending operations in the Dispatcher queue.
		/// </param>
		/// <param name="method">A delegate that encapsulates a method to call.</param>
		/// <returns> 
		/// The value returned from the invoked delegate, as an object.
		/// This will result in a boxing conversion if the called method is a value-type method.
		/// </returns>
		object Invoke(DispatcherPriority priority, System.Delegate method);

		/// <summary>
		/// Invokes the specified delegate synchronously on the thread that the Dispatcher was
		/// created on with the specified argument data.
		/// The delegate is called with the specified DispatcherPriority.
		/// Because it is processed synchronously, this thread waits until the delegate returns.
		/// </summary>
		/// <param name="method"> 
		/// A delegate that encapsulates a method to call.
		/// </param>
		/// <param name="args">The objects to be passed as arguments to the delegate.</param>
		/// <returns>
		/// The value returned from the invoked delegate, as an object.
		/// This will result in a boxing conversion if the called method is a value-type method.
		/// </returns>
		object Invoke(System.Delegate method, params object[] args);

        /// <summary>
        /// Invokes a delegate asynchronously with the specified
        /// argument data. The synchronous operation processes the
        /// delegate with the specified DispatcherPriority and dispatcher frame. 
        /// This method will return immediately if the object is the in the process of shutting down.
        /// </summary>
        /// <param name="method"> 
        /// The encapsulated method to call.
        /// </param>
        /// <param name="args">The parameters to pass to the method.</param>
        /// <returns>
        /// A DispatcherOperation encapsulating the delegate and its parameters.
        /// </returns>
        DispatcherOperation BeginInvoke(System.Delegate method, params object[] args);

        /// <summary>
        /// Invokes a delegate asynchronously on the thread that the Dispatcher
        /// was created on with the specified argument data.
        /// The delegate is called with the specified DispatcherPriority and dispatcher frame. 
        /// This method will return immediately if the object is the in the process of shutting down.
        /// </summary>
        /// <param name="priority"> 
        /// The priority that determines in what order the specified callback is to
        /// be invoked with relation to other operations pending in the Dispatcher queue.
        /// </param>
        /// <param name="method"> A delegate that encapsulates a method to be invoked.</param>
        /// <param name="args"> The parameters to pass to the method.</param>
        /// <returns>
        /// A DispatcherOperation encapsulating the invoked delegate and its parameters.
        /// </returns>
        DispatcherOperation BeginInvoke(DispatcherPriority priority, System.Delegate method, params object[] args);

		/// <summary>
		/// Pushes the dispatcher frame.
		/// </summary>
		/// <param name="dispatcherFrame">The dispatcher frame.</param>
		void PushFrame(DispatcherFrame dispatcherFrame);
        #endregion

    }
}
