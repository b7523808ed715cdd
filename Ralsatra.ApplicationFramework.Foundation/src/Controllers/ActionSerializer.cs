using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ralsatra.ApplicationFramework.Foundation.Controllers
{
    /// <summary>
    /// This class ensures that a set of actions will be executed one after the other
    /// that means as soon as one is done, the next one will be called
    /// This class is usefull whenever actions should not be interuptable
    /// </summary>
    internal class ActionSerializer
    {
        private readonly Queue<Task> actions;
        private readonly object queueSyncRoot;
        /// <summary>
        /// Guarded by queueSyncRoot; true while a worker is draining the queue, so at most one
        /// worker runs at a time.
        /// </summary>
        private bool isRunning;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSerializer"/> class.
        /// </summary>
        public ActionSerializer()
        {
            this.actions = new Queue<Task>();
            this.queueSyncRoot = new object();
        }

        /// <summary>
        /// Schedules the specified task.
        /// </summary>
        /// <param name="task">The task.</param>
        public void Schedule(Task task)
        {
            lock (this.queueSyncRoot)
            {
                this.actions.Enqueue(task);
            }
            // Scheduling outside the lock is fine because ExecuteTasks checks and sets isRunning
            // under the same lock.
            this.ExecuteTasks();
        }

        /// <summary>
        /// Executes the tasks.
        /// </summary>
        private void ExecuteTasks()
        {
            lock (this.queueSyncRoot)
            {
                // A worker is already draining the queue and will pick up the newly added task, so
                // no second worker is started.
                if (this.isRunning)
                {
                    return;
                }

                this.isRunning = true;
            }

            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    Task action;
                    lock (this.queueSyncRoot)
                    {
                        // isRunning is cleared under the same lock that guards Enqueue, so a task
                        // enqueued right after this check always starts a new worker rather than
                        // being left behind.
                        if (this.actions.Count == 0)
                        {
                            this.isRunning = false;
                            return;
                        }

                        action = this.actions.Dequeue();
                    }

                    // ReSharper disable EmptyGeneralCatchClause
                    try
                    {
                        // Tasks must be passed in unstarted; Start throws on a task that has
                        // already started, and that exception is swallowed below, so such a task
                        // is skipped.
                        action.Start();
                        // Waiting on each task is what keeps them strictly one after another; a
                        // faulted task's exception is discarded and the queue moves on.
                        action.Wait();
                    }
                    catch (Exception)
                    {
                        // nothing to do here, the error handling must be in the task
                    }

                    // ReSharper restore EmptyGeneralCatchClause
                }
            });
        }
    }
}
