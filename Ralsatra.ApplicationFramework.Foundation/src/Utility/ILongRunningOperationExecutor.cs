using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    /// <summary>
    /// Specification of a wrapper for throwing long running background tasks.
    /// Interface of a Wrapper around System.Threading.Tasks.Task.Factory.StartNew()
    /// </summary>
    public interface ILongRunningOperationExecutor
    {
        /// <summary>
        /// Provides access for generic use with functions
        /// </summary>
        /// <typeparam name="T">Type of object to return from func</typeparam>
        /// <param name="func">The function to be executed</param>
        /// <param name="callback">All executions that happened on the UI thread</param>
        /// <param name="synchronizationScheduler">The task scheduler for synchronization</param>
        /// <returns>The result task</returns>
        [SuppressMessage("Microsoft.Design", "CA1006", Justification = "AB: Nested generic is required here.")]
        Task<T> Execute<T>(Func<T> func, Action<Task<T>> callback, TaskScheduler synchronizationScheduler);
    }
}
