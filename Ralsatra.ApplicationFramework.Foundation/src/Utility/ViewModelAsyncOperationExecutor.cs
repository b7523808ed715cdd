/*
 * Runs a function as a task and passes the finished task to a callback on the given scheduler. The
 * callback gets the task whether it succeeded, faulted or was cancelled, so it must check the
 * task's status before reading Result.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
	/// <summary>
	/// Executes an operation asynchronously. This is the default operation executor.
	/// </summary>
	public class ViewModelAsyncOperationExecutor : ILongRunningOperationExecutor
	{
		#region ILongRunningOperationExecutor Members

		[SuppressMessage("Microsoft.Design", "CA1006", Justification = "XY: Nested generic is required here.")]
		public Task<T> Execute<T>(Func<T> func, Action<Task<T>> callback, TaskScheduler synchronizationScheduler)
		{
			var task = new Task<T>(func);
			task.ContinueWith(callback, synchronizationScheduler);
			task.Start();
			return task;
		}

		#endregion
	}
}
