using System.Threading.Tasks;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
	/// <summary>
	/// Provides standard schedulers for use in tasks, particularly asynchronous
	/// operations in a view model.
	/// </summary>
	public class TaskSchedulerProvider : ITaskSchedulerProvider
	{
		#region ITaskSchedulerProvider Members

		public TaskScheduler GetFromCurrentSynchronizationContext()
		{
			// Must run on a thread with a synchronization context, such as the UI thread, or this
			// throws.
			return TaskScheduler.FromCurrentSynchronizationContext();
		}

		#endregion
	}
}
