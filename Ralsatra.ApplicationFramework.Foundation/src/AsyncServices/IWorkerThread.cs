// $Id$

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
	/// <summary>
	/// Interface for a worker thread.
	/// </summary>
	public interface IWorkerThread : IDisposable
	{
		/// <summary>
		/// This method that you override where you place your own worker code.
		/// </summary>
		/// <param name="data">data supplied from the worker thread runner</param>
		void DoWork(Object data);

		/// <summary>
		/// Starts a thread that invokes the method DoWork
		/// </summary>
		#region SampleCode.
		/// <example>
		/// Use this method to start the hread like this:
		/// <code>
		/// this.Thread.Start();
		/// </code>
		/// </example>
		#endregion
		void Start();

		/// <summary>
		/// Joins the tread
		/// </summary>
		#region SampleCode.
		/// <example>
		/// Use this method to join the hread like this:
		/// <code>
		/// this.Thread.Join();
		/// </code>
		/// </example>
		#endregion
		void Join();

		/// <summary>
		/// Starts a thread that invokes the base class virtual method DoWork
		/// </summary>
		#region SampleCode.
		/// <example>
		/// Use this method to start the hread like this:
		/// <code>
		/// this.Thread.Start(42);
		/// </code>
		/// </example>
		#endregion
		/// <param name="data">data to pass to the worker thread</param>
		void Start(Object data);

		/// <summary>
		/// Kills the managed thread.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1716", Justification = "It is not a keyword in C#, only in VB (see MSDN).")]
		void Stop();
	}
}
