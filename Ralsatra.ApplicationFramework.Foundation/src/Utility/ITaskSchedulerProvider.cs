using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    /// <summary>
    /// Wrapper for the Task Scheduler access.
    /// </summary>
    public interface ITaskSchedulerProvider
    {
        /// <summary>
        /// Wrapper for the call TaskScheduler.FromCurrentSynchronizationContext();
        /// </summary>
        /// <returns>Returns the current task scheduler.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024", Justification = "AB: This is a wrapper around a library call and is therefore implemented analog to the library's interface.")]
        TaskScheduler GetFromCurrentSynchronizationContext();
    }
}
