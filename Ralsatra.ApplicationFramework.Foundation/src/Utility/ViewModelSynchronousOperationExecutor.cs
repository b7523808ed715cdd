/*
 * Runs the function on the calling thread and ignores the scheduler argument, so the whole
 * operation happens within the Execute call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
	/// <summary>
	/// Executes an operation synchronously.
	/// </summary>
	public class ViewModelSynchronousOperationExecutor : ILongRunningOperationExecutor
	{
		#region ILongRunningOperationExecutor Members
		[SuppressMessage("Microsoft.Design", "CA1006", Justification = "XY: Nested generic is required here.")]
		public Task<T> Execute<T>(Func<T> func, Action<Task<T>> callback, TaskScheduler synchronizationScheduler)
		{
			var task = new Task<T>(func);
			// ExecuteSynchronously lets the callback run inline on the thread that completes the
			// task, normally before Execute returns.
			task.ContinueWith(callback, TaskContinuationOptions.ExecuteSynchronously);
			task.RunSynchronously();
			return task;
		}

		#endregion
	}
}
